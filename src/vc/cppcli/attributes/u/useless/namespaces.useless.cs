using System;

namespace vc.cppcli.attributes.u.useless {

	/// <summary>
	/// AllowMultiple lets one assembly carry several markers, one per parent namespace.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	class CppInlineNamespaceAttribute : Attribute {																//use parent Namepsace inside of this Namspace
		/// <summary>
		/// The argument is never stored on the instance.
		/// </summary>
		public CppInlineNamespaceAttribute(string _) { }														//only key attribute is relevant: CppInlineNamespaceAttribute("parent") 
	}

}																																//namespace parent (implicit commented) end
#pragma warning restore CS0101																					//continue duplicate warnings

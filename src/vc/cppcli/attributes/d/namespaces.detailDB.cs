using System;

namespace vc.cppcli.attributes.d {

	/// <summary>
	/// Same shape as the u marker, so one assembly may carry several.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	class CppInlineNamespaceAttribute : Attribute {																//use parent Namepsace inside of this Namspace
		/// <summary>
		/// Nothing is kept; only the written key text matters.
		/// </summary>
		public CppInlineNamespaceAttribute(string _) { }														//only key attribute is relevant: CppInlineNamespaceAttribute("parent") 
	}

}																																//namespace parent (implicit commented) end


#pragma warning restore CS0101																					//continue duplicate warnings

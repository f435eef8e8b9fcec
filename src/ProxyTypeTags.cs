// Empty tags that pick a marshaling overload by the kind of proxy type; their values are never read.

internal struct _api_proxytype_tag_arr
{
}

internal struct _api_proxytype_tag_astring
{
}

internal struct _api_proxytype_tag_elementid
{
}

internal struct _api_proxytype_tag_enum
{
}

internal struct _api_proxytype_tag_implicit
{
}

internal struct _api_proxytype_tag_owner
{
}

internal struct _api_proxytype_tag_ownerarr
{
}

internal struct _api_proxytype_tag_refclass
{
}

internal struct _api_proxytype_tag_xyz
{
}

// Stand-in for LabVIEW's extcode.h types that the plug-in's entry point takes.
internal struct LStr { }
/// <summary>
/// Empty here, unlike LabVIEW's error cluster, which holds status, code and source.
/// </summary>
internal struct LV_Error_struct { }

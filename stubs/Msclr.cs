// Stand-in for msclr's delegate_map (msclr/event.h): a map of a native class's delegate proxies, whose gcroot
// (a GCHandle kept as an int at +4) holds the proxy once the first event is subscribed.
using System.Runtime.InteropServices;

namespace msclr.delegate_map.@internal
{
    internal struct awp { }
    internal struct bab { }
    internal struct bbq { }
    internal struct pj { }
}

internal unsafe partial class Module1
{
    // delegate_map's constructor: an empty gcroot
    internal static void InitDelegateMap(void* map)
    {
        *(int*)((nint)map + 4) = (int)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    }
}

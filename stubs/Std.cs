// Stand-in for the MSVC standard library (std) instantiations that the module uses: the containers, their nodes,
// allocators and iterators, basic_streambuf and the few out-of-line members the module calls.
namespace std
{
    internal struct _Container_base0 { }

    // basic_streambuf: its get area and put area
    internal unsafe struct basic_streambuf
    {
        internal sbyte* _Gfirst, _Gnext, _Gend, _Pfirst, _Pnext, _Pend;
    }

    /// <summary>
    /// These tree nodes keep only their three links; an MSVC tree node also holds its value and its
    /// color and is-nil flags.
    /// </summary>
    internal unsafe struct azq { internal struct _Node { internal _Node* _Left, _Parent, _Right; } }
    internal unsafe struct bbd { internal struct _Node { internal _Node* _Left, _Parent, _Right; } }
    internal unsafe struct bdd { internal struct _Node { internal _Node* _Left, _Parent, _Right; } }
    /// <summary>
    /// These nodes are empty, while a library node holds at least its links and its value.
    /// </summary>
    internal struct aue { internal struct _Node { } }
    internal struct aui { internal struct _Node { } }
    internal struct aul { internal struct _Node { } }
    internal struct aup { internal struct _Node { } }
    internal struct awf { internal struct _Node { } }
    internal struct awj { internal struct _Node { } }
    internal struct axy { internal struct _Node { } }
    internal struct ayc { internal struct _Node { } }
    internal struct azm { internal struct _Node { } }
    internal struct baz { internal struct _Node { } }
    internal struct bcz { internal struct _Node { } }

    internal struct atf { }
    internal struct ath { }
    internal struct atj { }
    internal struct atl { }
    internal struct ato { }
    internal struct atq { }
    internal struct ats { }
    internal struct atu { }
    internal struct aty { }
    internal struct auh { }
    internal struct auj { }
    internal struct auk { }
    internal struct aum { }
    internal struct auo { }
    internal struct auu { }
    internal struct auv { }
    internal struct auw { }
    internal struct aux { }
    internal struct avu { }
    internal struct avw { }
    internal struct avy { }
    internal struct awa { }
    internal struct awd { }
    internal struct awg { }
    internal struct awi { }
    internal struct awm { }
    internal struct awn { }
    internal struct axi { }
    internal struct axl { }
    internal struct axn { }
    internal struct axp { }
    internal struct axt { }
    internal struct axw { }
    internal struct axx { }
    internal struct axz { }
    internal struct ayb { }
    internal struct ayf { }
    internal struct ayg { }
    internal struct aza { }
    internal struct azc { }
    internal struct aze { }
    internal struct azg { }
    internal struct azj { }
    internal struct azk { }
    internal struct azn { }
    internal struct azp { }
    internal struct azt { }
    internal struct azu { }
    internal struct ban { }
    internal struct bap { }
    internal struct bar { }
    internal struct bat { }
    internal struct baw { }
    internal struct bax { }
    internal struct bba { }
    internal struct bbc { }
    internal struct bbg { }
    internal struct bbh { }
    internal struct bcg { }
    internal struct bck { }
    internal struct bcm { }
    internal struct bco { }
    internal struct bcs { }
    internal struct bcv { }
    internal struct bcx { }
    internal struct bcy { }
    internal struct bda { }
    internal struct bdc { }
    internal struct bdh { }
    internal struct bdi { }
    internal struct bdq { }
}

internal unsafe partial class Module1
{
    // _Container_base0::_Orphan_all: nothing to do in a release build
    internal static void _Orphan_all(std._Container_base0* d) { }

    internal static sbyte* eback(std.basic_streambuf* d) => d->_Gfirst;
    internal static sbyte* egptr(std.basic_streambuf* d) => d->_Gend;
    internal static sbyte* pptr(std.basic_streambuf* d) => d->_Pnext;
    internal static sbyte* epptr(std.basic_streambuf* d) => d->_Pend;

    internal static void setg(std.basic_streambuf* d, sbyte* first, nint next, nint last)
    {
        d->_Gfirst = first;
        d->_Gnext = (sbyte*)next;
        d->_Gend = (sbyte*)last;
    }

    internal static void setp(std.basic_streambuf* d, sbyte* first, nint last)
    {
        d->_Pfirst = first;
        d->_Pnext = first;
        d->_Pend = (sbyte*)last;
    }

    // allocator construct: copy the value
    internal static void construct(std.auk* _Alval, std.atf* _Pdest, std.atf* _Src) { *_Pdest = *_Src; }
    internal static void construct(std.axx* _Alval, std.axi* _Pdest, std.axi* _Src) { *_Pdest = *_Src; }
    internal static void construct(std.bcy* _Alval, std.bcg* _Pdest, std.bcg* _Src) { *_Pdest = *_Src; }

    // the container's destructor: the stand-in containers hold nothing
    internal static void ydg(std.bdq* d) { }
}

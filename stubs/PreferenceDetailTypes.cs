// Stand-in for the native preference codecs of the host program: PeldavelPref.Detail and ZalviTix.Detail.
namespace PeldavelPref.Detail
{
    internal struct UlDetail
    {
    }

    internal struct UmDetail
    {
    }

    internal struct UnDetail
    {
    }

    internal struct UoDetail
    {
    }

    internal struct UpDetail
    {
    }

    internal struct UqDetail
    {
    }
}

namespace ZalviTix.Detail
{
    internal struct DetailEntry
    {
    }

    internal struct DetailRecord
    {
    }

    internal struct DetailSlot
    {
    }

    internal struct PreferenceCodec
    {
    }

    internal struct PreferenceValueCodec
    {
    }
}

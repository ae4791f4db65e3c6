// The native classes of this part that Module1 takes pointers to (the decompiler's short names).
// Module1 only reads them at fixed offsets inside the native renderer, so they are opaque here.
internal struct ca { }
internal struct cc { }
internal struct cd { }
internal struct ex { }
internal struct ey { }
internal struct ez { }
internal struct fa { }
internal struct ff { }
internal struct fg { }
internal struct fh { }
internal struct fi { }
internal struct fj { }
internal struct gw { }
internal struct Eulumdat2Adapter { }
internal struct StdEquipment { }

namespace CrtImplementationDetails
{
    internal class ThisModule { }
}

// The native classes of this part that Module1 takes pointers to (the decompiler's short names).
// Module1 only reads them at fixed offsets inside the native renderer, so they are opaque here.
internal struct dk { }
internal struct dl { }
internal struct e { }
internal struct eh { }
internal struct ei { }
internal struct ek { }
internal struct el { }
internal struct em { }
internal struct en { }
internal struct eo { }
internal struct Eulumdat2Adapter { }

namespace b
{
    internal class ThisModule { }
}

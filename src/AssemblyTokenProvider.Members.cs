internal static partial class AssemblyTokenProvider {

    private sealed partial class TokenState {

        /// <summary>
        /// The token is kept in two halves: bmr the high 32 bits, bms the low 32 bits.
        /// </summary>
        internal long bmt() {
            return (((long)this.bmr) << 32) | (uint)this.bms;
        }

        internal void bmt(long token) {
            this.bmr = (int)(token >> 32);
            this.bms = (int)token;
        }
    }

    private sealed partial class HashSeedSource {

        /// <summary>
        /// The seed mixed into the token: the hash of the marker types' metadata tokens.
        /// </summary>
        internal static int bmq() {
            return TokenCalculator.ComputeHash();
        }
    }

    private sealed partial class ModuleMarker {

        /// <summary>
        /// The module's metadata token mixed with this type's, so the value changes with the build.
        /// </summary>
        internal static int bmv() {
            return typeof(ModuleMarker).Module.MetadataToken ^ GetMetadataToken(typeof(ModuleMarker));
        }
    }

    /// <summary>
    /// The arithmetic steps of the token hash; all of them wrap on overflow.
    /// </summary>
    private static class hx {

        internal static int bmy(int x, int y) {
            return x ^ y;
        }

        internal static int bna(int x, int y) {
            return unchecked(x + y);
        }

        internal static int bmz(int x, int y) {
            return unchecked(x * 31 + y);
        }
    }
}

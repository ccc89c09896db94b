internal static partial class AssemblyTokenProvider {
    
    /// <summary>
    /// Cache holder shared by every call; ComputeToken locks on this instance, so each read and
    /// write of the cached value happens under that one lock.
    /// </summary>
    private static AssemblyTokenProvider.TokenState state = new AssemblyTokenProvider.TokenState();
    
    /// <summary>
    /// Returns 0 when the immediate caller is another assembly or the frame check fails. Otherwise
    /// the first successful call computes the token, and later calls return the cached value.
    /// NoInlining keeps this method a real stack frame, which both GetCallingAssembly and the fixed
    /// frame index in IsCalledFromOwnAssembly depend on.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static long ComputeToken() {
        if ((System.Reflection.Assembly.GetCallingAssembly() != typeof(AssemblyTokenProvider).Assembly) 
                    || (!IsTrustedCaller()))
        {
            return 0L;
        }

        lock (state)
        {
            long token = state.bmt();
            // Zero marks an empty cache, so a computed token of 0 would be recomputed on every
            // call.
            if ((token == 0L))
            {
                token = CalculateToken();
                state.bmt(token);
            }
            return token;
        }
    }

    private static long CalculateToken() {
        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
        System.Reflection.AssemblyName assemblyName;
        // GetName can throw; the fallback builds an AssemblyName by parsing FullName instead.
        try
        {
            assemblyName = assembly.GetName();
        }
        catch
        {
            assemblyName = new System.Reflection.AssemblyName(assembly.FullName);
        }

        System.Collections.Generic.List<byte> data = new System.Collections.Generic.List<byte>();
        byte[] publicKeyToken = assemblyName.GetPublicKeyToken();
        // Key-token bytes are added only when present, so an unsigned assembly contributes just
        // its name.
        if (((publicKeyToken != null) && (publicKeyToken.Length > 0)))
        {
            data.AddRange(publicKeyToken);
        }
        // The simple name is added as UTF-16LE, two bytes per character: "Ab" adds 41 00 62 00.
        data.AddRange(System.Text.Encoding.Unicode.GetBytes(assemblyName.Name));

        int typeToken = GetMetadataToken(typeof(AssemblyTokenProvider));
        int seed = HashSeedSource.bmq();
        // The four bytes of the type's metadata token and of the seed are interleaved in this
        // fixed order; reordering these lines changes every token.
        data.Add((byte)(typeToken >> 8));
        data.Add((byte)(seed >> 16));
        data.Add((byte)(typeToken >> 24));
        data.Add((byte)seed);
        data.Add((byte)typeToken);
        data.Add((byte)(seed >> 24));
        data.Add((byte)(typeToken >> 16));
        data.Add((byte)(seed >> 8));

        ulong hash = 0UL;
        unchecked
        {
            // Each byte is added, then mixed by a shift-add of 20 and a shift-xor of 12, wrapping
            // in 64 bits under unchecked; each buffer byte is zeroed once consumed.
            for (int index = 0; (index < data.Count); index++)
            {
                hash += data[index];
                hash += (hash << 20);
                hash ^= (hash >> 12);
                data[index] = 0;
            }
            hash += (hash << 6);
            hash ^= (hash >> 22);
            hash += (hash << 30);
            return (((long)hash) ^ -204655877291953461L);
        }
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsTrustedCaller() {
        if (!IsCalledFromOwnAssembly())
        {
            return false;
        }
        return true;
    }
    
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool IsCalledFromOwnAssembly() {
        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
        // Frame 0 is this method, 1 is IsTrustedCaller and 2 is ComputeToken, so 3 is
        // ComputeToken's caller; GetFrame gives null past the end of the stack.
        System.Diagnostics.StackFrame frame = stackTrace.GetFrame(3);
        
        System.Reflection.MethodBase method = ((frame == null) ? null : frame.GetMethod());
        System.Type declaringType = ((method == null) ? null : method.DeclaringType);

        // The check fails for a caller frame on RuntimeMethodHandle, a frame with no declaring
        // type, or a frame from another assembly.
        if ((declaringType == typeof(System.RuntimeMethodHandle)))
        {
            return false;
        }

        if ((declaringType == null))
        {
            return false;
        }

        if ((declaringType.Assembly != typeof(AssemblyTokenProvider).Assembly))
        {
            return false;
        }
        
        return true;
    }
    
    private static int GetMetadataToken(System.Type type) {
        return type.MetadataToken;
    }
    
    private sealed partial class HashSeedSource {
        public HashSeedSource() {
        }
    }

    private sealed partial class TokenState {
        private int bmr;
        private int bms;
        
        internal TokenState() {
            // Starts the cache at 0, the value ComputeToken treats as not yet computed.
            this.bmt(0L);
        }
    }

    private sealed class TokenCalculator {
        public TokenCalculator() {
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ComputeHash() {
            // Combines the metadata tokens of four nested types, one XOR constant and
            // ModuleMarker.bmv() through hx calls, so the result follows those tokens.
            return hx.bmy(GetMetadataToken(typeof(TokenCalculator)), hx.bna(hx.bmz(GetMetadataToken(typeof(ModuleMarker)), GetMetadataToken(typeof(HashSeedSource))), hx.bna((GetMetadataToken(typeof(TypeMarker)) ^ 691342104), ModuleMarker.bmv())));
        }
    }

    private sealed partial class ModuleMarker {
        public ModuleMarker() {
        }
    }

    private sealed class TypeMarker {
        public TypeMarker() {
        }
    }
}

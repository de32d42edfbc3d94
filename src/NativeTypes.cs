// The native types that GlobalFunctions names, declared as a decompiler shows native C++ types:
// opaque structs of the native size, as the code or the native layout gives it. Where neither
// does, one byte stands, as for an empty native type.

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @ac
{
}

/// <summary>
/// This is reached through the first 8 bytes of a ViperPortWrapper. The example reads those bytes
/// as a pointer to this type and passes it to SetViperPort.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @ad
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @am
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @bw
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @bx
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @bz
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @ca
{
}

/// <summary>
/// Eight bytes, one pointer-sized cell. LanguageSupport's summary says it holds a GCHandle, which
/// is pointer-sized.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
internal struct @ci
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
internal struct @WStr
{
}

/// <summary>
/// Sixteen bytes, the size of a Windows GUID: a 32-bit field, two 16-bit fields and eight single
/// bytes.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct @_GUID
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
internal struct @PCGuid
{
}

[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct @__std_exception_data
{
}

/// <summary>
/// This is the Windows structure of two pointers, the exception record and the context record,
/// hence 16 bytes in a 64-bit process.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
internal struct @_EXCEPTION_POINTERS
{
}

/// <summary>
/// The members take the values 0, 1 and 2 in declaration order, so a field of this type starts out
/// as uninitialized.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

namespace std
{
    /// <summary>
    /// ConstructString and DestroyString use this layout: a 16-byte buffer at offset 0, the length
    /// at 16 and the capacity at 24, both as 8-byte counts of UTF-16 units. A capacity above 7
    /// means the first 8 bytes point to heap storage of capacity + 1 units. For example, a 38-unit
    /// text gets length 38, capacity 38 and 78 bytes of storage.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @y
    {
    }

    /// <summary>
    /// ReleaseRefCount reads a pointer to this as the control block: the destroy function at 0, the
    /// 32-bit owner count at 8, the 32-bit weak count at 12 and the object at 16. When the owner
    /// count reaches 0 the object is destroyed. The weak count then drops, and when it reaches 0
    /// the 24-byte block is freed.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @_Ref_count_base
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
    internal struct @x
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @z
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @aa
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @ab
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @af
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @ag
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @ah
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @ai
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @aj
    {
    }

    /// <summary>
    /// 32 bytes, like std.y. DestroyStringBuffer passes the nested _Bxty, which is the first 16
    /// bytes, to DestroyString as a std.y.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @ak
    {
        /// <summary>
        /// The 16-byte buffer holds either the text with its NUL, at most seven units, or a pointer
        /// to the heap storage.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct @_Bxty
        {
        }
    }

    /// <summary>
    /// Same shape as ak, and DestroyStringBuffer handles it the same way.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal struct @al
    {
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
        internal struct @_Bxty
        {
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @ap
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @aq
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @bm
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @bn
    {
    }

    /// <summary>
    /// A shared pointer to a ConnectionWrapper, as ConstructConnectionPointer fills it: the wrapper
    /// at offset 0 and its control block at offset 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @bo
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @bp
    {
    }

    /// <summary>
    /// A shared pointer to a NodeWrapper, with the same 16-byte shape as bo. The example builds one
    /// on the stack over a heap-allocated wrapper and releases it, which ends the wrapper's life.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    internal struct @bq
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @br
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @cb
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @cc
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @cd
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
    internal struct @ce
    {
    }
}

namespace msclr
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @ae
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @bs
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @bt
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @bu
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @bv
    {
    }
}

namespace ProceduralContent
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
    internal struct @ViperPort
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
    internal struct @GraphParser
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
    internal struct @GraphInfo
    {
    }
}

namespace Viper3dsMaxBridge
{
    /// <summary>
    /// A single 8-byte field: the pointer to the ad through which the port is set. The example
    /// reads it straight from the wrapper's address.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @ViperPortWrapper
    {
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
        internal struct @ViperPortWrapperPrivate
        {
        }
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    internal struct @ViperOperatorWrapper
    {
    }
}

namespace Viper3dsMaxBridge.f.__l2
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 1)]
    internal struct @v
    {
    }
}

namespace ViperGraphObjectModelWrapper
{
    /// <summary>
    /// A single 8-byte field. ConstructGraphObjectModelWrapper takes the result of
    /// ConstructGraphObjectModelWrapperPrivate when it builds one.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @GraphObjectModelWrapper
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @GraphObjectModelWrapperPrivate
    {
    }

    /// <summary>
    /// 8 bytes. This must stay equal to the size DeleteOwnedNodeWrapper frees and the example
    /// allocates for a node pointer to own.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @NodeWrapper
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @NodeWrapperPrivate
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @SlotWrapper
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @SlotWrapperPrivate
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @SocketWrapper
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @SocketWrapperPrivate
    {
    }

    /// <summary>
    /// 8 bytes, matching the size DeleteOwnedConnectionWrapper frees when the last owner of a
    /// connection pointer lets go.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @ConnectionWrapper
    {
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct @ConnectionWrapperPrivate
    {
    }
}

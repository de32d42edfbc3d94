// Stand-in for the native runtime under the bridge: the C++ runtime, its standard library and
// Windows, which gave the native half these functions. Only the ones that a job calls are here,
// each written in C# for the layouts that GlobalFunctions and its callers use.
internal partial class GlobalFunctions
{
    // A short string keeps its text in the 16-byte buffer itself: seven UTF-16 units and the NUL.
    private const System.UInt64 StringBufferCapacity = 7;

    // The secret that EncodePointer mixes into a pointer, fixed for the life of the process.
    private static readonly System.UInt64 pointerCookie = ((System.UInt64)System.Diagnostics.Stopwatch.GetTimestamp() << 16) | 1;

    internal static unsafe partial void* @new(System.UInt64 size)
    {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal(new System.IntPtr((System.Int64)size)).ToPointer();
    }

    internal static unsafe partial void @delete(void* memory, System.UInt64 size)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(memory));
    }

    public static unsafe partial void* EncodePointer(void* _Ptr)
    {
        return (void*)((System.UInt64)_Ptr ^ pointerCookie);
    }

    public static unsafe partial void* DecodePointer(void* _Ptr)
    {
        return (void*)((System.UInt64)_Ptr ^ pointerCookie);
    }

    internal static partial void _cexit()
    {
        // The native runtime's exit flushes the process's standard streams.
        System.Console.Out.Flush();
        System.Console.Error.Flush();
    }

    internal static unsafe partial System.Int32 wcscpy_s(char* destination, System.UInt64 size, char* source)
    {
        System.UInt64 length;
        length = 0;
        while (source[length] != '\0')
            length = length + 1;
        if (length >= size)
        {
            // ERANGE: the text and its NUL do not fit, and the destination is left an empty string.
            *destination = '\0';
            return 34;
        }
        for (System.UInt64 index = 0; index <= length; index++)
            destination[index] = source[index];
        return 0;
    }

    // A string is 32 bytes: the buffer (the text itself, or a pointer to its storage once it
    // outgrows the buffer), then its length, then its capacity, both in UTF-16 units.
    internal static unsafe partial std.@y* ConstructString(std.@y* self, char* text)
    {
        System.UInt64 length;
        char* storage;
        length = 0;
        while (text[length] != '\0')
            length = length + 1;
        if (length > StringBufferCapacity)
        {
            storage = (char*)(@new((length + 1) * 2));
            *((char**)self) = storage;
            *((System.UInt64*)((System.Byte*)self + 24)) = length;
        }
        else
        {
            storage = (char*)self;
            *((System.UInt64*)((System.Byte*)self + 24)) = StringBufferCapacity;
        }
        for (System.UInt64 index = 0; index <= length; index++)
            storage[index] = text[index];
        *((System.UInt64*)((System.Byte*)self + 16)) = length;
        return self;
    }

    internal static unsafe partial void DestroyString(std.@y* self)
    {
        System.UInt64 capacity;
        capacity = *((System.UInt64*)((System.Byte*)self + 24));
        if (capacity > StringBufferCapacity)
            @delete(*((char**)self), (capacity + 1) * 2);
        *((char*)self) = '\0';
        *((System.UInt64*)((System.Byte*)self + 16)) = 0;
        *((System.UInt64*)((System.Byte*)self + 24)) = StringBufferCapacity;
    }

    // The string values that DestroyStringValue takes have the same layout, buffer first.
    internal static unsafe partial void DestroyStringBuffer(std.@ak._Bxty* self)
    {
        DestroyString((std.@y*)(self));
    }

    internal static unsafe partial void DestroyStringBuffer(std.@al._Bxty* self)
    {
        DestroyString((std.@y*)(self));
    }

    // A shared pointer is 16 bytes: the object, then its control block. The control block is 24
    // bytes: the function that destroys the object, the count of owners, the count of weak
    // references (one for all the owners together), and the object.
    private static unsafe void* ConstructSharedPointer(void* self, void* value, delegate*<void*, void> destroy)
    {
        System.Byte* controlBlock;
        controlBlock = (System.Byte*)(@new(24));
        *((void**)controlBlock) = (void*)destroy;
        *((System.Int32*)(controlBlock + 8)) = 1;
        *((System.Int32*)(controlBlock + 12)) = 1;
        *((void**)(controlBlock + 16)) = value;
        *((void**)self) = value;
        *((void**)((System.Byte*)self + 8)) = controlBlock;
        return self;
    }

    internal static unsafe partial void ReleaseRefCount(std.@_Ref_count_base* self)
    {
        System.Byte* controlBlock;
        controlBlock = (System.Byte*)self;
        if (System.Threading.Interlocked.Decrement(ref *((System.Int32*)(controlBlock + 8))) == 0)
        {
            ((delegate*<void*, void>)(*((void**)controlBlock)))(*((void**)(controlBlock + 16)));
            if (System.Threading.Interlocked.Decrement(ref *((System.Int32*)(controlBlock + 12))) == 0)
                @delete(controlBlock, 24);
        }
    }

    internal static unsafe partial std.@bq* ConstructNodePointer(std.@bq* self, ViperGraphObjectModelWrapper.@NodeWrapper* value)
    {
        return (std.@bq*)(ConstructSharedPointer(self, value, &DeleteOwnedNodeWrapper));
    }

    internal static unsafe partial std.@bo* ConstructConnectionPointer(std.@bo* self, ViperGraphObjectModelWrapper.@ConnectionWrapper* value)
    {
        return (std.@bo*)(ConstructSharedPointer(self, value, &DeleteOwnedConnectionWrapper));
    }

    private static unsafe void DestroySharedPointer(void* self)
    {
        std.@_Ref_count_base* controlBlock;
        // An empty pointer has no control block and owns nothing.
        controlBlock = *((std.@_Ref_count_base**)((System.Byte*)self + 8));
        if (controlBlock != null)
            ReleaseRefCount(controlBlock);
    }

    internal static unsafe partial void DestroyNodePointer(std.@bq* self)
    {
        DestroySharedPointer(self);
    }

    internal static unsafe partial void DestroyConnectionPointer(std.@bo* self)
    {
        DestroySharedPointer(self);
    }

    private static unsafe void DeleteOwnedNodeWrapper(void* wrapper)
    {
        DestroyNodeWrapper((ViperGraphObjectModelWrapper.@NodeWrapper*)wrapper);
        @delete(wrapper, 8);
    }

    private static unsafe void DeleteOwnedConnectionWrapper(void* wrapper)
    {
        DestroyConnectionWrapper((ViperGraphObjectModelWrapper.@ConnectionWrapper*)wrapper);
        @delete(wrapper, 8);
    }
}

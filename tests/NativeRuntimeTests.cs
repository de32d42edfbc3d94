public unsafe class NativeRuntimeTests
{
    /// <summary>
    /// A string this long goes to separate storage, which the tests read through a pointer in the
    /// string's first eight bytes.
    /// </summary>
    private const System.String LongText = "longer than the seven units a string holds in place";

    private static System.UInt64 Length(std.y* text)
    {
        // Reads the 64-bit value at byte 16 of the string object, which the tests compare with the
        // text's length.
        return *((System.UInt64*)((System.Byte*)text + 16));
    }

    private static System.UInt64 Capacity(std.y* text)
    {
        // Byte 24 holds the value the tests compare with the capacity; an emptied or short string
        // shows 7.
        return *((System.UInt64*)((System.Byte*)text + 24));
    }

    private static std.y* MakeString(std.y* text, System.String value)
    {
        // value is pinned only for this call, yet the tests read the text after the fixed block
        // ends, so the text they see is a copy.
        fixed (char* source = value)
        {
            return GlobalFunctions.ConstructString(text, source);
        }
    }

    [Xunit.Fact]
    public void LongStringsAndSharedPointersAreReleased()
    {
        // Flags bit 0 clear: the storage is the caller's (here the stack), so only the text goes.
        System.Byte* onStack = stackalloc System.Byte[32];
        std.y* text = MakeString((std.y*)onStack, LongText);
        Xunit.Assert.Equal(LongText, new System.String(*((char**)text)));
        GlobalFunctions.DeleteString(text, 0);
        // After the delete the object is back in its short form: length 0, capacity 7 and an empty
        // text at its start.
        Xunit.Assert.Equal(0UL, Length(text));
        Xunit.Assert.Equal(7UL, Capacity(text));
        Xunit.Assert.Equal("", new System.String((char*)text));
        // With bit 0 set, the 32 bytes from @new are freed along with the text.
        GlobalFunctions.DeleteString(MakeString((std.y*)GlobalFunctions.@new(32), LongText), 1);

        MakeString(text, LongText);
        GlobalFunctions.DestroyStringValue((std.ah*)text);
        Xunit.Assert.Equal(0UL, Length(text));

        DisposableNode node = new DisposableNode(1);
        ViperGraphObjectModelWrapper.NodeWrapper* nodeWrapper = (ViperGraphObjectModelWrapper.NodeWrapper*)GlobalFunctions.@new(8);
        GlobalFunctions.ConstructNodeWrapper(nodeWrapper, node);
        std.bq nodePointer;
        GlobalFunctions.ConstructNodePointer(&nodePointer, nodeWrapper);
        // Deleting the only pointer drops the last owner, which disposes the node through its
        // wrapper.
        GlobalFunctions.DeleteNodePointer(&nodePointer, 0);
        Xunit.Assert.True(node.Disposed);

        DisposableConnection connection = new DisposableConnection();
        ViperGraphObjectModelWrapper.ConnectionWrapper* connectionWrapper = (ViperGraphObjectModelWrapper.ConnectionWrapper*)GlobalFunctions.@new(8);
        GlobalFunctions.ConstructConnectionWrapper(connectionWrapper, connection);
        std.bo* connectionPointer = (std.bo*)GlobalFunctions.@new(16);
        GlobalFunctions.ConstructConnectionPointer(connectionPointer, connectionWrapper);
        // Flag 1 frees the pointer's 16 bytes from @new as well.
        GlobalFunctions.DeleteConnectionPointer(connectionPointer, 1);
        Xunit.Assert.True(connection.Disposed);
    }

    [Xunit.Fact]
    public void ShortTextStaysInPlace()
    {
        std.y text;
        MakeString(&text, "short");
        Xunit.Assert.Equal("short", new System.String((char*)&text));
        Xunit.Assert.Equal(5UL, Length(&text));
        Xunit.Assert.Equal(7UL, Capacity(&text));
        GlobalFunctions.DeleteString(&text, 0);
        Xunit.Assert.Equal(0UL, Length(&text));
    }

    [Xunit.Fact]
    public void ASecondOwnerKeepsTheObjectAlive()
    {
        DisposableNode node = new DisposableNode(0);
        ViperGraphObjectModelWrapper.NodeWrapper* nodeWrapper = (ViperGraphObjectModelWrapper.NodeWrapper*)GlobalFunctions.@new(8);
        GlobalFunctions.ConstructNodeWrapper(nodeWrapper, node);
        std.bq nodePointer;
        GlobalFunctions.ConstructNodePointer(&nodePointer, nodeWrapper);
        // A copy of the pointer adds an owner to the control block, as copying a shared pointer does.
        System.Byte* controlBlock = *((System.Byte**)((System.Byte*)&nodePointer + 8));
        // Raises the owner count at byte 8 of the control block by one, so the delete below drops
        // that owner and ReleaseReference must drop the last.
        System.Threading.Interlocked.Increment(ref *((System.Int32*)(controlBlock + 8)));
        GlobalFunctions.DeleteNodePointer(&nodePointer, 0);
        Xunit.Assert.False(node.Disposed);
        GlobalFunctions.ReleaseReference((std.aq*)controlBlock);
        Xunit.Assert.True(node.Disposed);
    }
}

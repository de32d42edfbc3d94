/// <summary>
/// Tests the bridge wrappers that hold engine objects through a private part whose address sits in
/// their first eight bytes. Port and operator wrappers carry a ViperPort or ViperOp. Graph-model,
/// node, slot, socket and connection wrappers hold the engine's serialization objects. Each test
/// builds a wrapper and sets values through GlobalFunctions. It reads them back from the wrapper or
/// from the engine object. It then destroys or deletes the wrapper and checks that the private
/// pointer is cleared or that the wrapped object was disposed.
/// </summary>
public unsafe class WrapperTests
{
    private static void* Private(void* wrapper)
    {
        // Reads a wrapper's first eight bytes as the address of its private part; it is null once
        // the wrapper has been moved from or deleted.
        return (void*)(*((System.Int64*)wrapper));
    }

    [Xunit.Fact]
    public void APortWrapperReportsItsPortAndMovesIt()
    {
        Viper3dsMaxBridge.ViperPortWrapper first;
        GlobalFunctions.ConstructPortWrapper(&first);
        // A fresh wrapper with no port set reports index 0.
        Xunit.Assert.Equal(0U, GlobalFunctions.GetPortIndex(&first));
        GlobalFunctions.SetViperPort((ad*)Private(&first), new ViperEngine.ViperPort(3));
        Xunit.Assert.Equal(3U, GlobalFunctions.GetPortIndex(&first));

        Viper3dsMaxBridge.ViperPortWrapper second;
        // Building from another wrapper moves it: second takes the private part and first is left
        // null, still answering 0.
        GlobalFunctions.ConstructPortWrapper(&second, &first);
        Xunit.Assert.Equal(3U, GlobalFunctions.GetPortIndex(&second));
        Xunit.Assert.True(Private(&first) == null);
        Xunit.Assert.Equal(0U, GlobalFunctions.GetPortIndex(&first));

        Viper3dsMaxBridge.ViperPortWrapper third;
        GlobalFunctions.ConstructPortWrapper(&third);
        // Move assignment hands second's private part to third and leaves second null.
        GlobalFunctions.MoveAssignPortWrapper(&third, &second);
        Xunit.Assert.Equal(3U, GlobalFunctions.GetPortIndex(&third));
        Xunit.Assert.True(Private(&second) == null);

        // Flag 0 deletes the private part only, since the wrapper itself lives on the stack.
        GlobalFunctions.DeletePortWrapper(&third, 0);
        Xunit.Assert.True(Private(&third) == null);
    }

    [Xunit.Fact]
    public void AnOperatorWrapperHandsBackItsOp()
    {
        ViperEngine.ViperOp op = new TestOperator();
        System.Byte* storage = stackalloc System.Byte[56];
        // The wrapper is built in place in 56 bytes of stack storage, so it too is deleted with
        // flag 0 below.
        Viper3dsMaxBridge.ViperOperatorWrapper* wrapper = GlobalFunctions.ConstructOperatorWrapper((Viper3dsMaxBridge.ViperOperatorWrapper*)storage);
        GlobalFunctions.SetViperOp((ac*)Private(wrapper), op);
        Xunit.Assert.Same(op, GlobalFunctions.GetViperOp((ac*)Private(wrapper)));
        GlobalFunctions.DeleteOperatorWrapper(wrapper, 0);
        Xunit.Assert.True(Private(wrapper) == null);
    }

    [Xunit.Fact]
    public void TheGraphModelWrapperReportsErrorsAndSetsFlags()
    {
        DisposableModel model = new DisposableModel("tool", "first error", "second error");
        ViperGraphObjectModelWrapper.GraphObjectModelWrapper wrapper;
        // The private part is built around the model first and handed to the wrapper; destroying
        // the wrapper then disposes the model.
        GlobalFunctions.ConstructGraphObjectModelWrapper(&wrapper, GlobalFunctions.ConstructGraphObjectModelWrapperPrivate(model));
        // The model was given two error strings, so the count is 2.
        Xunit.Assert.Equal(2, GlobalFunctions.GetErrorCount(&wrapper));
        GlobalFunctions.SetIsSimulationGraph(&wrapper, true);
        GlobalFunctions.SetGraphEditorButtonUi(&wrapper, true);
        Xunit.Assert.True(model.IsSimulationGraph);
        Xunit.Assert.True(model.GraphEditorButtonUi);
        GlobalFunctions.DestroyGraphObjectModelWrapper(&wrapper);
        Xunit.Assert.True(model.Disposed);
    }

    [Xunit.Fact]
    public void ANodeWrapperSetsAndReadsTheNode()
    {
        DisposableNode node = new DisposableNode(4);
        ViperGraphObjectModelWrapper.NodeWrapper wrapper;
        GlobalFunctions.ConstructNodeWrapper(&wrapper, node);
        GlobalFunctions.SetNodeId(&wrapper, 42);
        Xunit.Assert.Equal(42, GlobalFunctions.GetNodeId(&wrapper));
        // A negative id round-trips through the wrapper, and the node reads it back as the 64-bit
        // value -7.
        GlobalFunctions.SetNodeId(&wrapper, -7);
        Xunit.Assert.Equal(-7, GlobalFunctions.GetNodeId(&wrapper));
        Xunit.Assert.Equal(-7L, node.GetNodeId());
        GlobalFunctions.SetXPos(&wrapper, 1.5);
        GlobalFunctions.SetYPos(&wrapper, -2.5);
        GlobalFunctions.SetWidth(&wrapper, 80);
        GlobalFunctions.SetIsClosed(&wrapper, true);
        GlobalFunctions.SetIsCompound(&wrapper, true);
        GlobalFunctions.SetIsConstantNode(&wrapper, true);
        GlobalFunctions.SetIsOutputNode(&wrapper, true);
        GlobalFunctions.SetIsInputNode(&wrapper, true);
        // Boxed values are compared one by one; Width, set from 80, is read back as the double
        // 80.0.
        Xunit.Assert.Equal(new System.Object[] { 1.5, -2.5, 80.0, true, true, true, true, true },
            new System.Object[] { node.XPos, node.YPos, node.Width, node.IsClosed, node.IsCompound, node.IsConstantNode, node.IsOutputNode, node.IsInputNode });
        // The slot count is the 4 passed to the node's constructor.
        Xunit.Assert.Equal(4, GlobalFunctions.GetSlotCount(&wrapper));
        GlobalFunctions.DestroyNodeWrapper(&wrapper);
        Xunit.Assert.True(node.Disposed);
    }

    [Xunit.Fact]
    public void SlotSocketAndConnectionWrappersAnswerAndLetGo()
    {
        DisposableSocket input = new DisposableSocket();
        // Node id 9, slot index 2, an input socket and a null output socket; the two has-socket
        // queries follow from which socket is null.
        DisposableSlot slot = new DisposableSlot(9, 2, input, null);
        ViperGraphObjectModelWrapper.SlotWrapper slotWrapper;
        GlobalFunctions.ConstructSlotWrapper(&slotWrapper, slot);
        Xunit.Assert.Equal(9, GlobalFunctions.GetSlotNodeId(&slotWrapper));
        Xunit.Assert.Equal(2, GlobalFunctions.GetSlotIndex(&slotWrapper));
        Xunit.Assert.True(GlobalFunctions.SlotHasInputSocket(&slotWrapper));
        Xunit.Assert.False(GlobalFunctions.SlotHasOutputSocket(&slotWrapper));

        ViperGraphObjectModelWrapper.SocketWrapper socketWrapper;
        GlobalFunctions.ConstructSocketWrapper(&socketWrapper, input);
        GlobalFunctions.SetIsFunctionOutput(&socketWrapper, true);
        Xunit.Assert.True(input.IsFunctionOutput);

        DisposableConnection connection = new DisposableConnection();
        ViperGraphObjectModelWrapper.ConnectionWrapper connectionWrapper;
        GlobalFunctions.ConstructConnectionWrapper(&connectionWrapper, connection);

        // Destroying each wrapper disposes its own object; the socket wrapper disposes the input
        // socket even though the slot still holds it.
        GlobalFunctions.DestroySlotWrapper(&slotWrapper);
        GlobalFunctions.DestroySocketWrapper(&socketWrapper);
        GlobalFunctions.DestroyConnectionWrapper(&connectionWrapper);
        Xunit.Assert.True(slot.Disposed);
        Xunit.Assert.True(input.Disposed);
        Xunit.Assert.True(connection.Disposed);
    }
}

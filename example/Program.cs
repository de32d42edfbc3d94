// Does the host plug-in's part: it calls the bridge as the native plug-in would, on input of its
// own, and prints what each call gives back.
namespace Viper3dsMaxBridge.Example
{
    /// <summary>
    /// Main.ReloadOperatorsWithMessages makes one object of each concrete class derived from
    /// ViperOp through its parameterless constructor. So this empty class, like ExtrudeOperator,
    /// gets its own "Loaded operator" line in the reload log.
    /// </summary>
    public sealed class ScatterOperator : ViperEngine.ViperOp
    {
    }

    /// <summary>
    /// This is also the operator set on the operator wrapper further down. GetViperOp then gives
    /// this object back, and its type name is what gets printed.
    /// </summary>
    public sealed class ExtrudeOperator : ViperEngine.ViperOp
    {
    }

    internal static class Program
    {
        /// <summary>
        /// The log is read up to its first NUL, printed and freed, so each log may be passed here
        /// only once. The size given counts the UTF-16 units plus the NUL at two bytes each: a
        /// 20-character log is freed as 42 bytes.
        /// </summary>
        private static unsafe void PrintLog(char* log)
        {
            System.String text = new System.String(log);
            System.Console.Write(text);
            // The log is native memory from the bridge: the caller frees it.
            GlobalFunctions.@delete(log, (System.UInt64)(text.Length + 1) * 2);
        }

        private static unsafe void Main()
        {
            // Each bridge call writes a new log pointer here. Once PrintLog has freed it, the old
            // value must not be read again.
            char* log;
            // The first use of GlobalFunctions starts the module.
            System.Console.WriteLine("Module initialized: " + GlobalFunctions.initialized);

            System.Console.WriteLine("== ReloadOperators");
            GlobalFunctions.ReloadOperators(&log);
            PrintLog(log);

            System.Console.WriteLine("== EvaluateAllToolsAndPackages");
            // There are three models and only the road tool has errors (two).
            // Wrapper.EvaluateAllToolsAndPackages walks the tools, then the packages, so it writes
            // "Road tool: 2 errors" and then "Evaluated 3 tools and packages, 1 with errors."
            ViperEngine.Engine.Tools.Add(new ViperEngine.Serialization.GraphObjectModel("Scatter tool"));
            ViperEngine.Engine.Tools.Add(new ViperEngine.Serialization.GraphObjectModel("Road tool", "missing input", "open socket"));
            ViperEngine.Engine.Packages.Add(new ViperEngine.Serialization.GraphObjectModel("City package"));
            GlobalFunctions.EvaluateAllToolsAndPackages(&log);
            PrintLog(log);

            System.Console.WriteLine("== Port and operator wrappers");
            ViperPortWrapper port;
            GlobalFunctions.ConstructPortWrapper(&port);
            // The wrapper's 8 bytes are read as a pointer after construction, and the port with
            // index 3 is set through that pointer rather than through the wrapper. SetViperPort
            // must therefore come after ConstructPortWrapper.
            GlobalFunctions.SetViperPort((ad*)(*(System.Int64*)&port), new ViperEngine.ViperPort(3));
            System.Console.WriteLine("Port index: " + GlobalFunctions.GetPortIndex(&port));
            GlobalFunctions.DestroyPortWrapper(&port);
            // 56 bytes is the size of ViperOperatorWrapper. The wrapper is built inside that heap
            // block, so it is released through DeleteOperatorWrapper instead of the Destroy calls
            // used for the wrappers kept on the stack.
            ViperOperatorWrapper* op = GlobalFunctions.ConstructOperatorWrapper((ViperOperatorWrapper*)GlobalFunctions.@new(56));
            // As with the port, the operator is set and read back through the pointer held in the
            // wrapper's first 8 bytes.
            GlobalFunctions.SetViperOp((ac*)(*(System.Int64*)op), new ExtrudeOperator());
            System.Console.WriteLine("Operator type: " + GlobalFunctions.GetViperOp((ac*)(*(System.Int64*)op)).GetType().Name);
            GlobalFunctions.DeleteOperatorWrapper(op, 1);

            System.Console.WriteLine("== Graph wrappers");
            // Index 1 is the road tool added above, which has two errors. Its flags are then read
            // straight from this engine object to show that the wrapper's setters reached it.
            ViperEngine.Serialization.GraphObjectModel roadTool = ViperEngine.Engine.Tools[1];
            ViperGraphObjectModelWrapper.GraphObjectModelWrapper model;
            GlobalFunctions.ConstructGraphObjectModelWrapper(&model, GlobalFunctions.ConstructGraphObjectModelWrapperPrivate(roadTool));
            GlobalFunctions.SetIsSimulationGraph(&model, true);
            GlobalFunctions.SetGraphEditorButtonUi(&model, true);
            System.Console.WriteLine("Model errors: " + GlobalFunctions.GetErrorCount(&model) + ", simulation graph: " + roadTool.IsSimulationGraph + ", editor button: " + roadTool.GraphEditorButtonUi);

            // GetSlotCount gives back these two slots. Id 17, set below, is the same node id the
            // slot is built with further down.
            ViperEngine.Serialization.Node node = new ViperEngine.Serialization.Node(2);
            ViperGraphObjectModelWrapper.NodeWrapper nodeWrapper;
            GlobalFunctions.ConstructNodeWrapper(&nodeWrapper, node);
            GlobalFunctions.SetNodeId(&nodeWrapper, 17);
            GlobalFunctions.SetXPos(&nodeWrapper, 120.5);
            GlobalFunctions.SetYPos(&nodeWrapper, -40);
            GlobalFunctions.SetWidth(&nodeWrapper, 200);
            GlobalFunctions.SetIsClosed(&nodeWrapper, true);
            GlobalFunctions.SetIsCompound(&nodeWrapper, false);
            GlobalFunctions.SetIsConstantNode(&nodeWrapper, true);
            GlobalFunctions.SetIsOutputNode(&nodeWrapper, false);
            GlobalFunctions.SetIsInputNode(&nodeWrapper, true);
            System.Console.WriteLine("Node " + GlobalFunctions.GetNodeId(&nodeWrapper) + ": at (" + node.XPos + ", " + node.YPos + "), width " + node.Width
                + ", closed " + node.IsClosed + ", compound " + node.IsCompound + ", constant " + node.IsConstantNode
                + ", output " + node.IsOutputNode + ", input " + node.IsInputNode + ", slots " + GlobalFunctions.GetSlotCount(&nodeWrapper));

            ViperEngine.Serialization.Socket output = new ViperEngine.Serialization.Socket();
            ViperGraphObjectModelWrapper.SlotWrapper slot;
            // The slot has no input socket and one output socket, so it reports false and then
            // true. Its output socket is the object wrapped next.
            GlobalFunctions.ConstructSlotWrapper(&slot, new ViperEngine.Serialization.Slot(17, 1, null, output));
            System.Console.WriteLine("Slot " + GlobalFunctions.GetSlotIndex(&slot) + " of node " + GlobalFunctions.GetSlotNodeId(&slot)
                + ": input socket " + GlobalFunctions.SlotHasInputSocket(&slot) + ", output socket " + GlobalFunctions.SlotHasOutputSocket(&slot));
            ViperGraphObjectModelWrapper.SocketWrapper socket;
            // This wraps the same object the slot holds, so the flag set through the wrapper is
            // seen directly on output.
            GlobalFunctions.ConstructSocketWrapper(&socket, output);
            GlobalFunctions.SetIsFunctionOutput(&socket, true);
            System.Console.WriteLine("Output socket is function output: " + output.IsFunctionOutput);
            ViperGraphObjectModelWrapper.ConnectionWrapper connection;
            GlobalFunctions.ConstructConnectionWrapper(&connection, new ViperEngine.Serialization.Connection());
            // The wrappers are torn down in the reverse order of their construction.
            GlobalFunctions.DestroyConnectionWrapper(&connection);
            GlobalFunctions.DestroySocketWrapper(&socket);
            GlobalFunctions.DestroySlotWrapper(&slot);
            GlobalFunctions.DestroyNodeWrapper(&nodeWrapper);
            GlobalFunctions.DestroyGraphObjectModelWrapper(&model);
            System.Console.WriteLine("Graph wrappers destroyed");

            System.Console.WriteLine("== Native strings and shared pointers");
            // 32 bytes is the size of std.y. The 38-character text is longer than the 7 units the
            // in-place buffer holds. So ConstructString copies it to a new 78-byte block, and the
            // length read at offset 16 is 38.
            std.y* text = (std.y*)GlobalFunctions.@new(32);
            // The literal stays pinned only for the copy, because ConstructString keeps no pointer
            // into it.
            fixed (char* source = "a text longer than the in-place buffer")
            {
                GlobalFunctions.ConstructString(text, source);
            }
            System.Console.WriteLine("String length: " + *(System.UInt64*)((System.Byte*)text + 16));
            GlobalFunctions.DeleteString(text, 1);
            // 8 bytes is the wrapper's size. Once the shared pointer owns the wrapper,
            // DeleteOwnedNodeWrapper destroys it and frees exactly those 8 bytes.
            ViperGraphObjectModelWrapper.NodeWrapper* owned = (ViperGraphObjectModelWrapper.NodeWrapper*)GlobalFunctions.@new(8);
            GlobalFunctions.ConstructNodeWrapper(owned, new ViperEngine.Serialization.Node(0));
            std.bq pointer;
            GlobalFunctions.ConstructNodePointer(&pointer, owned);
            // This releases the pointer's only owner, taking the owner count from 1 to 0. That
            // destroys and frees the wrapper, so owned must not be used after this.
            GlobalFunctions.DeleteNodePointer(&pointer, 0);
            System.Console.WriteLine("String and node pointer released");

            System.Console.WriteLine("== Unload");
            // The unload teardown runs now, with no sender, so its flags can be printed before the
            // process ends.
            GlobalFunctions.DomainUnload(null, System.EventArgs.Empty);
            System.Console.WriteLine("Teardown ran: uninitialized " + GlobalFunctions.uninitialized + ", domains holding the module " + GlobalFunctions.moduleReferenceCount + ", exit lists freed " + (GlobalFunctions.__onexitbegin_m == null && GlobalFunctions.__onexitbegin_app_domain == null));
        }
    }
}

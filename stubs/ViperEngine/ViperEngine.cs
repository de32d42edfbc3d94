// Stand-in for the Viper engine, which is its maker's and cannot be had here. It holds only the
// members that the bridge calls, constructors for their data, and the getters that the example
// prints; what it does is keep that data.
namespace ViperEngine
{
    /// <summary>An engine operator. The bridge makes one of each concrete class it finds.</summary>
    public abstract class ViperOp
    {
    }

    public class ViperPort
    {
        public ViperPort(System.Int64 index)
        {
            Index = index;
        }

        public System.Int64 Index { get; }
    }

    /// <summary>The tools and packages that the host has loaded into the engine.</summary>
    public static class Engine
    {
        public static readonly System.Collections.Generic.List<Serialization.GraphObjectModel> Tools = new System.Collections.Generic.List<Serialization.GraphObjectModel>();

        public static readonly System.Collections.Generic.List<Serialization.GraphObjectModel> Packages = new System.Collections.Generic.List<Serialization.GraphObjectModel>();
    }
}

namespace ViperEngine.Serialization
{
    public class GraphObjectModel
    {
        private readonly System.String[] errors;

        public GraphObjectModel(System.String name, params System.String[] errors)
        {
            Name = name;
            this.errors = errors;
        }

        public System.String Name { get; }

        public System.Boolean IsSimulationGraph { get; private set; }

        public System.Boolean GraphEditorButtonUi { get; private set; }

        public System.Int32 GetErrorCount()
        {
            return errors.Length;
        }

        public void SetIsSimulationGraph(System.Boolean isSimulation)
        {
            IsSimulationGraph = isSimulation;
        }

        public void SetGraphEditorButtonUi(System.Boolean enableButton)
        {
            GraphEditorButtonUi = enableButton;
        }
    }

    public class Node
    {
        private System.Int64 nodeId;
        private readonly System.Int32 slotCount;

        public Node(System.Int32 slotCount)
        {
            this.slotCount = slotCount;
        }

        public System.Double XPos { get; private set; }

        public System.Double YPos { get; private set; }

        public System.Double Width { get; private set; }

        public System.Boolean IsClosed { get; private set; }

        public System.Boolean IsCompound { get; private set; }

        public System.Boolean IsConstantNode { get; private set; }

        public System.Boolean IsOutputNode { get; private set; }

        public System.Boolean IsInputNode { get; private set; }

        public void SetNodeId(System.Int64 id)
        {
            nodeId = id;
        }

        public System.Int64 GetNodeId()
        {
            return nodeId;
        }

        public System.Int32 GetSlotCount()
        {
            return slotCount;
        }

        public void SetXPos(System.Double xPos)
        {
            XPos = xPos;
        }

        public void SetYPos(System.Double yPos)
        {
            YPos = yPos;
        }

        public void SetWidth(System.Double w)
        {
            Width = w;
        }

        public void SetIsClosed(System.Boolean isClosed)
        {
            IsClosed = isClosed;
        }

        public void SetIsCompound(System.Boolean isCompound)
        {
            IsCompound = isCompound;
        }

        public void SetIsConstantNode(System.Boolean isConstantNode)
        {
            IsConstantNode = isConstantNode;
        }

        public void SetIsOutputNode(System.Boolean isOutputNode)
        {
            IsOutputNode = isOutputNode;
        }

        public void SetIsInputNode(System.Boolean isInputNode)
        {
            IsInputNode = isInputNode;
        }
    }

    public class Slot
    {
        private readonly System.Int64 nodeId;
        private readonly System.Int32 slotIndex;
        private readonly Socket inputSocket;
        private readonly Socket outputSocket;

        /// <summary>A socket passed as null means the slot has none on that side.</summary>
        public Slot(System.Int64 nodeId, System.Int32 slotIndex, Socket inputSocket, Socket outputSocket)
        {
            this.nodeId = nodeId;
            this.slotIndex = slotIndex;
            this.inputSocket = inputSocket;
            this.outputSocket = outputSocket;
        }

        public System.Int64 GetNodeId()
        {
            return nodeId;
        }

        public System.Int32 GetSlotIndex()
        {
            return slotIndex;
        }

        public System.Boolean HasInputSocket()
        {
            return inputSocket != null;
        }

        public System.Boolean HasOutputSocket()
        {
            return outputSocket != null;
        }
    }

    public class Socket
    {
        public System.Boolean IsFunctionOutput { get; set; }
    }

    public class Connection
    {
    }
}

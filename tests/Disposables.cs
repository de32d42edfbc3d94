// Engine objects that record being disposed, so that a test sees a wrapper let go of its object.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each class here adds IDisposable to an engine type and only sets its Disposed flag, so a test
/// can assert that a wrapper's destroy or delete call reached Dispose.
/// </summary>
internal sealed class DisposableModel : ViperEngine.Serialization.GraphObjectModel, System.IDisposable
{
    /// <summary>
    /// Stays false until Dispose runs and nothing resets it, so a second Dispose leaves it true.
    /// </summary>
    internal System.Boolean Disposed;

    /// <summary>
    /// The error strings go to the base model; a wrapper test expects its error count to equal how
    /// many are passed.
    /// </summary>
    internal DisposableModel(System.String name, params System.String[] errors)
        : base(name, errors)
    {
    }

    public void Dispose()
    {
        Disposed = true;
    }
}

internal sealed class DisposableNode : ViperEngine.Serialization.Node, System.IDisposable
{
    internal System.Boolean Disposed;

    internal DisposableNode(System.Int32 slotCount)
        : base(slotCount)
    {
    }

    public void Dispose()
    {
        Disposed = true;
    }
}

internal sealed class DisposableSlot : ViperEngine.Serialization.Slot, System.IDisposable
{
    internal System.Boolean Disposed;

    /// <summary>
    /// Node id, slot index and both sockets pass straight to the base; the slot test passes null
    /// for the output socket.
    /// </summary>
    internal DisposableSlot(System.Int64 nodeId, System.Int32 slotIndex, ViperEngine.Serialization.Socket inputSocket, ViperEngine.Serialization.Socket outputSocket)
        : base(nodeId, slotIndex, inputSocket, outputSocket)
    {
    }

    public void Dispose()
    {
        Disposed = true;
    }
}

internal sealed class DisposableSocket : ViperEngine.Serialization.Socket, System.IDisposable
{
    internal System.Boolean Disposed;

    public void Dispose()
    {
        Disposed = true;
    }
}

internal sealed class DisposableConnection : ViperEngine.Serialization.Connection, System.IDisposable
{
    internal System.Boolean Disposed;

    public void Dispose()
    {
        Disposed = true;
    }
}

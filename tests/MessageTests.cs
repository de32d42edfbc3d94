/// <summary>
/// Tests the bridge's text reports. Reloading operators logs each ViperOp subclass that loads and
/// each one whose constructor throws, then a summary count. Evaluating the engine's tools and
/// packages logs each model that has errors, then a summary. Each report comes back as native text
/// through an out pointer, which TakeLog copies into a managed string and frees.
/// </summary>
public sealed class TestOperator : ViperEngine.ViperOp
{
}

public sealed class FailingOperator : ViperEngine.ViperOp
{
    public FailingOperator()
    {
        throw new System.InvalidOperationException("the operator's data is missing");
    }
}

// A generic operator class is a base for the closed ones, not an operator of its own.
public class TypedOperator<T> : ViperEngine.ViperOp
{
}

public unsafe class MessageTests
{
    // The bridge hands over native text; the caller reads it and frees it.
    private static System.String TakeLog(char* log)
    {
        System.String text = new System.String(log);
        // The freed size is the text's UTF-16 units plus the terminator, two bytes each: for "abc"
        // that is (3 + 1) * 2 = 8 bytes.
        GlobalFunctions.@delete(log, (System.UInt64)(text.Length + 1) * 2);
        return text;
    }

    [Xunit.Fact]
    public void ReloadOperatorsReportsEachOperatorAndEachFailure()
    {
        char* log;
        GlobalFunctions.ReloadOperators(&log);
        System.String text = TakeLog(log);
        Xunit.Assert.Contains("Loaded operator TestOperator" + System.Environment.NewLine, text);
        Xunit.Assert.Contains("Failed to load operator FailingOperator: the operator's data is missing", text);
        Xunit.Assert.Contains(Viper3dsMaxBridge.Main.Operators, op => op is TestOperator);
        // The summary counts the operators in the bridge's list after the reload, plus the one
        // failure from FailingOperator's throwing constructor.
        Xunit.Assert.EndsWith("Loaded " + Viper3dsMaxBridge.Main.Operators.Count + " operators, 1 failed." + System.Environment.NewLine, text);
    }

    [Xunit.Fact]
    public void EvaluateReportsTheToolsAndPackagesWithErrors()
    {
        char* log;
        ViperEngine.Engine.Tools.Add(new ViperEngine.Serialization.GraphObjectModel("Clean tool"));
        ViperEngine.Engine.Tools.Add(new ViperEngine.Serialization.GraphObjectModel("Broken tool", "no input", "no output"));
        ViperEngine.Engine.Packages.Add(new ViperEngine.Serialization.GraphObjectModel("Package"));
        try
        {
            GlobalFunctions.EvaluateAllToolsAndPackages(&log);
        }
        finally
        {
            // Clearing in finally leaves the engine's static lists empty even when evaluation
            // throws; the second call below relies on that to report 0 of each.
            ViperEngine.Engine.Tools.Clear();
            ViperEngine.Engine.Packages.Clear();
        }
        System.String newLine = System.Environment.NewLine;
        Xunit.Assert.Equal("Broken tool: 2 errors" + newLine + "Evaluated 3 tools and packages, 1 with errors." + newLine, TakeLog(log));

        GlobalFunctions.EvaluateAllToolsAndPackages(&log);
        Xunit.Assert.Equal("Evaluated 0 tools and packages, 0 with errors." + newLine, TakeLog(log));
    }
}

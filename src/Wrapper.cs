namespace Viper3dsMaxBridge
{
    /// <summary>The bridge's side of the engine's tools and packages.</summary>
    internal static class Wrapper
    {
        /// <summary>
        /// Evaluates every tool and package that the engine holds, writing a line for each one with
        /// errors and a closing count.
        /// </summary>
        internal static void EvaluateAllToolsAndPackages(ref System.Text.StringBuilder messages)
        {
            System.Int32 evaluated = 0;
            System.Int32 withErrors = 0;
            System.Collections.Generic.List<ViperEngine.Serialization.GraphObjectModel> models = new System.Collections.Generic.List<ViperEngine.Serialization.GraphObjectModel>(ViperEngine.Engine.Tools);
            models.AddRange(ViperEngine.Engine.Packages);
            foreach (ViperEngine.Serialization.GraphObjectModel model in models)
            {
                System.Int32 errorCount = model.GetErrorCount();
                evaluated = evaluated + 1;
                if (errorCount > 0)
                {
                    withErrors = withErrors + 1;
                    messages.AppendLine(model.Name + ": " + errorCount + " errors");
                }
            }
            messages.AppendLine("Evaluated " + evaluated + " tools and packages, " + withErrors + " with errors.");
        }
    }
}

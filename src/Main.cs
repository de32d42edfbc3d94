namespace Viper3dsMaxBridge
{
    /// <summary>The bridge's side of the operators: the set it loaded from the engine's classes.</summary>
    internal static class Main
    {
        /// <summary>The operators that the last reload built, one of each operator class.</summary>
        internal static System.Collections.Generic.List<ViperEngine.ViperOp> Operators = new System.Collections.Generic.List<ViperEngine.ViperOp>();

        /// <summary>
        /// Rebuilds the set of operators from every concrete ViperOp class in the loaded assemblies,
        /// writing a line for each operator made, a line for each that failed, and a count.
        /// </summary>
        internal static void ReloadOperatorsWithMessages(System.Text.StringBuilder messages)
        {
            System.Collections.Generic.List<ViperEngine.ViperOp> operators = new System.Collections.Generic.List<ViperEngine.ViperOp>();
            System.Int32 failed = 0;
            foreach (System.Reflection.Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies())
            {
                System.Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    // An assembly whose other types cannot load still gives the ones that can.
                    types = ex.Types;
                }
                foreach (System.Type type in types)
                {
                    // An open generic class is not concrete: only its closed forms can be made.
                    if ((type == null) || type.IsAbstract || type.ContainsGenericParameters || !typeof(ViperEngine.ViperOp).IsAssignableFrom(type))
                        continue;
                    try
                    {
                        operators.Add((ViperEngine.ViperOp)System.Activator.CreateInstance(type));
                        messages.AppendLine("Loaded operator " + type.FullName);
                    }
                    catch (System.Exception ex)
                    {
                        // A throwing constructor arrives wrapped; its own exception says what went
                        // wrong.
                        System.Exception cause = (ex is System.Reflection.TargetInvocationException && ex.InnerException != null) ? ex.InnerException : ex;
                        messages.AppendLine("Failed to load operator " + type.FullName + ": " + cause.Message);
                        failed = failed + 1;
                    }
                }
            }
            Operators = operators;
            messages.AppendLine("Loaded " + operators.Count + " operators, " + failed + " failed.");
        }
    }
}

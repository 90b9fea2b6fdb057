namespace A {
    internal class ReflectionPatcher
    {
        /// <summary>
        /// Set once by the static constructor and then only read, by OnResourceResolve, which hands
        /// this assembly to the runtime when it asks for one of its resources.
        /// </summary>
        private static readonly System.Reflection.Assembly MemoryAssembly;
        static ReflectionPatcher()
        {
            // Both handlers are registered before the Load call below, so if the runtime cannot
            // locate that name itself it can ask OnAssemblyResolve for it during this same call.
            System.AppDomain.CurrentDomain.ResourceResolve += new System.ResolveEventHandler(OnResourceResolve);
            System.AppDomain.CurrentDomain.AssemblyResolve += new System.ResolveEventHandler(OnAssemblyResolve);
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string dLLName = GetDllName(executingAssembly);
            MemoryAssembly = System.Reflection.Assembly.Load(dLLName);
        }

        private static System.Reflection.Assembly OnAssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            string dLLName = GetDllName(executingAssembly);
            if (args.Name.StartsWith(dLLName))
            {
                System.IO.Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(dLLName);
                byte[] bytes = NTWB.J(97L, manifestResourceStream);
                return System.Reflection.Assembly.Load(bytes);
            }
            return null;
        }

        private static string GetDllName(System.Reflection.Assembly assembly)
        {
            string text = assembly.FullName;
            int num = text.IndexOf(',');
            if (num >= 0)
            {
                text = text.Substring(0, num);
            }
            return text + "&";
        }

        private static System.Reflection.Assembly OnResourceResolve(object sender, System.ResolveEventArgs args)
        {
            if (MemoryAssembly != null)
            {
                string[] manifestResourceNames = MemoryAssembly.GetManifestResourceNames();
                foreach (string text in manifestResourceNames)
                {
                    // Exact, case-sensitive match on the resource name; only the first hit
                    // matters.
                    if (text == args.Name)
                    {
                        return MemoryAssembly;
                    }
                }
                return null;
            }
            return MemoryAssembly;
        }
    }
}

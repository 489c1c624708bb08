/*
 * Supplies initialization and tracing hooks that licensing classes call; both method bodies are
 * empty, so calls do nothing.
 */
namespace LicensingRuntime {
    internal class ModuleInitializer {
        
        private static bool initialized;
        
        internal static void Initialize() {
        }
        
        internal static void Trace(string message) {
        }

        public ModuleInitializer() {
        }
    }
}

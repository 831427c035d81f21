/*
 * Wraps one ModuleTypes.Type value, fixed at construction, for PreModule.MType.
 */
using ValraVel.Constants;

namespace ValraVel.Services
{
    public class ModuleType
    {
        public ModuleType(ModuleTypes.Type type)
        {
            Type = type;
        }

        public ModuleTypes.Type Type { get; private set; }
    }
}

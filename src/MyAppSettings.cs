/*
 * Holds settings shared across the whole program in static fields: the module enum and one
 * settings object per module.
 */
namespace VisitorManagementSystem
{
    public static class MyAppSettings
    {
        
        public enum MyModule
        {
            
            Registration = 1,
            
            Exhibitor = 2,
        }
        
        public static RegModSettings RegModuleSettings;
        
        public static VisitorManagementSystem.ExhibitorModSettings ExhibitorModSettings;
        
        public static IndexSettings IndexModSettings;
    }
}

// Namespace named by Prefs/Prefs_SEFields.cs; no type from it is used.
namespace CADKit.Interfaces
{
}

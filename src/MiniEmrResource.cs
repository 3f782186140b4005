/*
 * Declares an empty class with no members in the localization namespace.
 */
namespace Melteria.MiniEmr.Localization;

public class MiniEmrResource;

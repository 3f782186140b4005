namespace Melteria.MiniEmr.Localization;

/// <summary>Marks the MiniEmr localization resource.</summary>
public class MiniEmrResource;

// Stand-in for the Visual Studio Modeling SDK: the routing styles of connectors (only recorded, never drawn).
namespace Microsoft.VisualStudio.Modeling.Diagrams.GraphObject
{
	/// <summary>How a connector's line is routed.</summary>
	public enum VGRoutingStyle
	{
		VGRS_Rectilinear,
		VGRS_Straight
	}
}

// Stand-in for the Visual Studio Modeling SDK: style sets with pen and brush settings (data only; nothing is drawn).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>Identifies a pen or brush of a style set.</summary>
	public sealed class StyleSetResourceId
	{
	}

	/// <summary>The standard pens.</summary>
	public static class DiagramPens
	{
		public static readonly StyleSetResourceId ConnectionLine = new StyleSetResourceId();
		public static readonly StyleSetResourceId ConnectionLineDecorator = new StyleSetResourceId();
	}

	/// <summary>The standard brushes.</summary>
	public static class DiagramBrushes
	{
		public static readonly StyleSetResourceId ConnectionLineDecorator = new StyleSetResourceId();
	}

	/// <summary>Settings that override a pen.</summary>
	public class PenSettings
	{
		public Color Color { get; set; }

		public DashStyle DashStyle { get; set; }
	}

	/// <summary>Settings that override a brush.</summary>
	public class BrushSettings
	{
		public Color Color { get; set; }
	}

	/// <summary>The pens and brushes of a class of shapes, as overridden from the defaults.</summary>
	public class StyleSet
	{
		private readonly Dictionary<StyleSetResourceId, PenSettings> pens = new Dictionary<StyleSetResourceId, PenSettings>();
		private readonly Dictionary<StyleSetResourceId, BrushSettings> brushes = new Dictionary<StyleSetResourceId, BrushSettings>();

		/// <summary>Overrides a pen; the settings are copied, so later changes to them do not reach the style set.</summary>
		public void OverridePen(StyleSetResourceId penId, PenSettings settings)
		{
			pens[penId] = new PenSettings { Color = settings.Color, DashStyle = settings.DashStyle };
		}

		public void OverrideBrush(StyleSetResourceId brushId, BrushSettings settings)
		{
			brushes[brushId] = new BrushSettings { Color = settings.Color };
		}
	}
}

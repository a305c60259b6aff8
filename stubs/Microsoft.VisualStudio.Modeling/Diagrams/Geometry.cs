// Stand-in for the Visual Studio Modeling SDK: the diagram's world coordinates (points, sizes, rectangles).
using System;
using System.Globalization;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>A point in diagram coordinates.</summary>
	public struct PointD
	{
		public PointD(double x, double y)
			: this()
		{
			X = x;
			Y = y;
		}

		public double X { get; set; }

		public double Y { get; set; }
	}

	/// <summary>A size in diagram coordinates.</summary>
	public struct SizeD
	{
		public SizeD(double width, double height)
			: this()
		{
			Width = width;
			Height = height;
		}

		public double Width { get; set; }

		public double Height { get; set; }
	}

	/// <summary>A rectangle in diagram coordinates; written as "x, y, width, height".</summary>
	public struct RectangleD
	{
		public static readonly RectangleD Empty = new RectangleD();

		public RectangleD(double x, double y, double width, double height)
			: this()
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public RectangleD(PointD location, SizeD size)
			: this(location.X, location.Y, size.Width, size.Height)
		{
		}

		public double X { get; set; }

		public double Y { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }

		public PointD Location { get { return new PointD(X, Y); } }

		public SizeD Size { get { return new SizeD(Width, Height); } }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}, {1}, {2}, {3}", X, Y, Width, Height);
		}

		/// <summary>Reads the form written by ToString.</summary>
		public static bool TryParse(string text, out RectangleD rectangle)
		{
			rectangle = Empty;
			if (text == null) return false;
			string[] parts = text.Split(',');
			if (parts.Length != 4) return false;
			double[] values = new double[4];
			for (int i = 0; i < 4; i++)
			{
				if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i])) return false;
			}
			rectangle = new RectangleD(values[0], values[1], values[2], values[3]);
			return true;
		}
	}
}

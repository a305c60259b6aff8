// Stand-in for the Visual Studio Modeling SDK: views, mouse actions and connect actions. There is no window here:
// a diagram has no active view, and the actions only keep the state that their callers read.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualStudio.Modeling.Diagrams
{
	/// <summary>Arguments of diagram events.</summary>
	public class DiagramEventArgs : EventArgs
	{
	}

	/// <summary>Arguments of mouse events over a view.</summary>
	public class DiagramPointEventArgs : DiagramEventArgs
	{
		public DiagramClientView DiagramClientView { get; private set; }
	}

	/// <summary>Feedback given while a connection is drawn.</summary>
	public class PaintFeedbackArgs
	{
	}

	/// <summary>The toolbox of a view.</summary>
	public class DiagramToolbox
	{
		/// <summary>Called when the selected tool has been used once.</summary>
		public void SelectedToolboxItemUsed()
		{
		}
	}

	/// <summary>A window showing a diagram.</summary>
	public class DiagramView
	{
		public DiagramToolbox Toolbox { get { return null; } }

		/// <summary>Whether the selected toolbox item carries the filter string; with no toolbox, none does.</summary>
		public bool SelectedToolboxItemSupportsFilterString(string filterString)
		{
			return false;
		}
	}

	/// <summary>The client area of a view: it holds the active mouse action.</summary>
	public class DiagramClientView
	{
		private MouseAction activeMouseAction;

		/// <summary>Setting a new action deactivates the previous one.</summary>
		public MouseAction ActiveMouseAction
		{
			get { return activeMouseAction; }
			set
			{
				if (activeMouseAction == value) return;
				MouseAction previous = activeMouseAction;
				activeMouseAction = value;
				if (previous != null) previous.OnMouseActionDeactivated(new DiagramEventArgs());
			}
		}
	}

	/// <summary>The shape under a point.</summary>
	public class DiagramItem
	{
		public DiagramItem(ShapeElement shape)
		{
			Shape = shape;
		}

		public ShapeElement Shape { get; private set; }
	}

	/// <summary>The result of a hit test.</summary>
	public class DiagramHitTestInfo
	{
		public DiagramHitTestInfo(DiagramClientView view)
		{
		}

		public DiagramItem HitDiagramItem { get; set; }
	}

	/// <summary>A mouse gesture on a view.</summary>
	public abstract class MouseAction : IDisposable
	{
		public event EventHandler<DiagramEventArgs> MouseActionDeactivated;

		/// <summary>The cursor to show; the base keeps the current one.</summary>
		public virtual Cursor GetCursor(Cursor currentCursor, DiagramClientView diagramClientView, PointD mousePosition)
		{
			return currentCursor;
		}

		protected internal virtual void OnMouseActionDeactivated(DiagramEventArgs e)
		{
			EventHandler<DiagramEventArgs> handler = MouseActionDeactivated;
			if (handler != null) handler(this, e);
		}

		public void Dispose()
		{
		}
	}

	/// <summary>A gesture that draws a connection from one shape to another.</summary>
	public class ConnectAction : MouseAction
	{
		public ConnectAction(Diagram diagram, bool autoSelectFirstSource)
		{
			Diagram = diagram;
		}

		public Diagram Diagram { get; private set; }

		/// <summary>The shape pressed when the gesture began; null before a mouse press.</summary>
		public ShapeElement MouseDownHitShape { get; protected set; }

		/// <summary>The kinds of connection that may be drawn between the two shapes.</summary>
		protected virtual ConnectionType[] GetConnectionTypes(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			return new ConnectionType[0];
		}
	}

	/// <summary>A kind of connection a connect action can make.</summary>
	public abstract class ConnectionType
	{
		protected ConnectionType()
		{
		}

		/// <summary>The base accepts any source shape; the derived types then ask their builders.</summary>
		public virtual bool CanCreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, ref string connectionWarning)
		{
			return sourceShapeElement != null;
		}

		public virtual bool IsValidSourceAndTarget(ShapeElement sourceShapeElement, ShapeElement targetShapeElement)
		{
			return sourceShapeElement != null && targetShapeElement != null;
		}

		public abstract void CreateConnection(ShapeElement sourceShapeElement, ShapeElement targetShapeElement, PaintFeedbackArgs paintFeedbackArgs);
	}

	/// <summary>Visits the shapes of a diagram (see Diagram.IterateShapes).</summary>
	public interface IShapeIterator
	{
		void OnShape(ShapeElement shape);
	}
}

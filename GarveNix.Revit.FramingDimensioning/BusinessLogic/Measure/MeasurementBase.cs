/*
 * Holds one dimension measurement: a measure line, the references it spans, a keyed store for
 * duplicate references, a direction and a category that marks sloped framing.
 */
using System.Collections.Generic;
using GarveNix.Geometry.Extensions;
using Autodesk.Revit.DB;
using static GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure.Enums.MeasurementCategory;
namespace GarveNix.Revit.FramingDimensioning.BusinessLogic.Measure {

	public class MeasurementBase {

		public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
		public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }

		public bool FlipDimension { get; set; }
		public virtual Line MeasureLine { get; set; }
		public virtual ReferenceArray References { get; set; }
		public virtual Dictionary<string,Reference> DuplicateReferences { get; set; }
		public virtual XYZ Direction { get; set; }
		public Enums.MeasurementCategory MeasurementCategoryType { get; set; }
		public string Tag { get; set; }

		public MeasurementBase() {

			Initialize();

		}

		/// <summary>
		/// Starts with empty reference collections and a zero direction so callers can add to them
		/// right away; MeasureLine stays null until assigned.
		/// </summary>
		private void Initialize() {

			References = new ReferenceArray();
			DuplicateReferences = new Dictionary<string, Reference>();
			Direction = XYZ.Zero;

		}

		/// <summary>
		/// Stores the line returned by the geometry extension's MoveTo, replacing the previous
		/// MeasureLine.
		/// </summary>
		public virtual void MoveTo(XYZ point) {

			MeasureLine = MeasureLine.MoveTo(point);

		}

		public bool IsSlopedStrFraming() {
			return MeasurementCategoryType == Sloped;
		}

	}

}

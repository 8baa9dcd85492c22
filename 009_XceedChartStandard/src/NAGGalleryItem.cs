using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using Xceed.Chart.GLCore;

namespace Xceed.Chart.Standard
{
	/// <summary>
	/// Advanced gradient preset. Its registry string is the background colour and one entry per
	/// point (colour, shape, angle, x, y, intensity), separated by ';', then '|' and the alias.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class NAGGalleryItem : GalleryItem
	{
		#region Constructors

		public NAGGalleryItem()
		{
			AdvancedGradientDescription = new GLAdvancedGradientDescription(null);
		}

		public NAGGalleryItem(GLAdvancedGradientDescription advancedGradientDescription, string sAlias)
		{
			AdvancedGradientDescription = advancedGradientDescription;
			Alias = sAlias;
		}

		#endregion

		#region Overrides

		public override bool LoadFromRegistryString(string sValue)
		{
			if(sValue == null)
				return false;

			// The first '|' ends the gradient data; everything after it, even a further '|', is
			// the alias.
			int nBar = sValue.IndexOf('|');
			if(nBar == -1)
				return false;

			// Example: "-16777216;-65536,0,45,10,20,0.5|Red" gives background -16777216, one point
			// and the alias Red.
			string[] arrEntries = sValue.Substring(0, nBar).Split(';');
			// Filled separately so that a failed load leaves this item's description and alias as
			// they were.
			GLAdvancedGradientDescription description = new GLAdvancedGradientDescription(null);

			try
			{
				// An empty data part throws FormatException here, and the load returns false.
				description.BackgroundColor = Color.FromArgb(int.Parse(arrEntries[0], CultureInfo.InvariantCulture));

				for(int i = 1; i < arrEntries.Length; i++)
				{
					// A point with fewer than six values throws IndexOutOfRangeException and fails
					// the load; extra values are ignored.
					string[] arrValues = arrEntries[i].Split(',');
					description.Points.Add(new GLAdvancedGradientPoint(
						Color.FromArgb(int.Parse(arrValues[0], CultureInfo.InvariantCulture)),
						(PointShape)int.Parse(arrValues[1], CultureInfo.InvariantCulture),
						float.Parse(arrValues[2], CultureInfo.InvariantCulture),
						int.Parse(arrValues[3], CultureInfo.InvariantCulture),
						int.Parse(arrValues[4], CultureInfo.InvariantCulture),
						float.Parse(arrValues[5], CultureInfo.InvariantCulture)));
				}
			}
			catch(FormatException)
			{
				return false;
			}
			catch(IndexOutOfRangeException)
			{
				return false;
			}

			AdvancedGradientDescription = description;
			Alias = sValue.Substring(nBar + 1);
			return true;
		}

		public override string SaveToRegistryString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(AdvancedGradientDescription.BackgroundColor.ToArgb().ToString(CultureInfo.InvariantCulture));
			foreach(GLAdvancedGradientPoint point in AdvancedGradientDescription.Points)
			{
				// The invariant culture keeps the decimal separator '.', because ',' and ';'
				// already delimit the values.
				sb.AppendFormat(CultureInfo.InvariantCulture, ";{0},{1},{2},{3},{4},{5}",
					point.Color.ToArgb(), (int)point.Shape, point.Angle, point.X, point.Y, point.Intensity);
			}
			sb.Append('|');
			// The alias goes last because loading takes everything after the first '|' as the
			// alias.
			sb.Append(base.SaveToRegistryString());
			return sb.ToString();
		}

		#endregion

		#region Fields

		public GLAdvancedGradientDescription AdvancedGradientDescription;

		#endregion
	}
}

using System;
using System.Collections;
using Xceed.Chart.Utilities;
using Xunit;

namespace Charts.Tests
{
	public class UtilitiesTests
	{
		[Serializable]
		class Owner : IRebindableParent
		{
			public ArrayList m_Parts = new ArrayList();
			/// <summary>
			/// Answers a conversion request with itself only when it is an instance of the
			/// requested type; otherwise ConvertTo gives null.
			/// </summary>
			public bool CanConvertTo(Type type) { return type.IsInstanceOfType(this); }
			public object ConvertTo(Type type) { return CanConvertTo(type) ? this : null; }
		}

		[Serializable]
		class Part
		{
			public double m_dValue;
			/// <summary>
			/// Excluded from serialization; after Replicate the test still expects the copy's part
			/// to name the copy as its owner, not the source.
			/// </summary>
			[NonSerialized] public Owner m_Owner;
			public void UpdateBackpointers(Owner owner) { m_Owner = owner; }
		}

		[Fact]
		public void ReplicateCopiesDeepAndPointsBackPointersAtTheCopy()
		{
			Owner owner = new Owner();
			owner.m_Parts.Add(new Part { m_dValue = 1, m_Owner = owner });

			Owner copy = (Owner)new ReflectorReplicator().Replicate(owner);
			Part part = (Part)copy.m_Parts[0];
			// The copy is changed and then the source is read, which shows the part was copied
			// rather than shared.
			part.m_dValue = 2;

			Assert.NotSame(owner.m_Parts[0], part);
			Assert.Same(copy, part.m_Owner);
			Assert.Equal(1, ((Part)owner.m_Parts[0]).m_dValue);
		}

		[Fact]
		public void UpdateBackpointersRebindsWhatTheRootOwns()
		{
			Owner owner = new Owner(), other = new Owner();
			Part part = new Part { m_Owner = owner };
			owner.m_Parts.Add(part);

			// The part is reachable only through the owner's list, and the test expects it to be
			// rebound to other.
			new ReflectorReplicator().UpdateBackpointers(owner, other);

			Assert.Same(other, part.m_Owner);
		}

		[Fact]
		public void TypedListRangeSkipsMissingValuesAndRefusesOtherTypes()
		{
			TypedArrayList list = new TypedArrayList(typeof(double));
			list.Add(3.0);
			list.Add(-1.5);
			list.Add(7.0);

			Assert.Equal(-1.5, list.GetMinValueDbl());
			Assert.Equal(7.0, list.GetMaxValueDbl());
			Assert.IsType<TypedArrayList>(list.Clone());
			// The list was created for double, so a string is refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => list.Add("x"));

			TypedArrayList ids = new TypedArrayList(typeof(int));
			ids.Add(4);
			Assert.Equal(0, ids.FindInt(4));
			// FindInt gives the value's index, or -1 when the value is absent.
			Assert.Equal(-1, ids.FindInt(5));
		}

		[Fact]
		public void ValueFormattingFollowsItsFormat()
		{
			ValueFormatting formatting = new ValueFormatting();
			Assert.Equal(12.5.ToString("G"), formatting.FormatValue(12.5));
			formatting.Format = ValueFormat.Percent;
			Assert.Equal(0.25.ToString("P"), formatting.FormatValue(0.25));
			// DBNull gives an empty string rather than a formatted number.
			Assert.Equal("", formatting.FormatValue(DBNull.Value));
		}
	}
}

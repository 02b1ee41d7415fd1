/*
 * Covers the value layer. A value set holding every scalar kind, raw bytes and a nested set is
 * written with a list enumeration and metadata through a binary MedullaSerialization, then read
 * back from bytes. Other tests reject bytes that are not a serialization, carry a set in clipboard
 * and drag payloads, chain modified counters, and auto save and load an object. Reading mirrors
 * writing: the value set is deserialised from the reader, then the enumeration is reopened on the
 * same reader under Page and its elements are picked by index.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using melveLia.MedullaClr;
using Xunit;

namespace FastForwardApplication.Tests.MedullaClr
{
	public class ValueLayerTests
	{
		static readonly Guid KBool = Guid.NewGuid(), KSint8 = Guid.NewGuid(), KSint32 = Guid.NewGuid(), KFloat = Guid.NewGuid(),
			KGuid = Guid.NewGuid(), KText = Guid.NewGuid(), KNested = Guid.NewGuid(), KRaw = Guid.NewGuid(), Page = Guid.NewGuid();

		static ValueSetObject NewSet()
		{
			var vs = new ValueSetObject();
			vs.Create();
			return vs;
		}

		[Fact]
		public unsafe void ValueSetWithEveryTypeNestedSetsAndEnumerationSurvivesBytes()
		{
			Guid g = Guid.NewGuid();
			ValueSetObject vs = NewSet();
			vs.SetBool(KBool, true);
			vs.SetSINT8(KSint8, -5);
			vs.SetSINT32(KSint32, 123456);
			vs.SetFLOAT64(KFloat, 3.25);
			vs.SetGuid(KGuid, g);
			vs.SetString(KText, "Grüße");
			long raw = 0x0102030405060708L;
			// The long is passed by address with its size of 8 bytes and read back the same way;
			// these pointers are why the test is unsafe.
			vs.SetData(KRaw, MedullaValueType.SINT64, new IntPtr(&raw), 8);
			ValueSetObject nested = NewSet();
			nested.SetString(KText, "inner");
			vs.SetValueSet(KNested, nested);

			MedullaSerialization writer = MedullaSerialization.CreateBinaryWriter();
			vs.SerializeValue(writer);
			using (var list = new MedullaSerialization())
			{
				// The enumeration is attached to the writer under Page. Each CommitContinue closes
				// one element written through ObtainElements, and CommitFinished ends the list
				// after the metas are set.
				list.CreateEnum(writer, Page);
				for (int i = 0; i < 3; i++)
				{
					list.ObtainElements().SetSINT32(KSint32, i * 10);
					list.CommitContinue();
				}
				writer.ObtainMetas().SetGuid(KGuid, g);
				list.CommitFinished();
			}
			byte[] bytes = writer.SaveToBytes();

			MedullaSerialization reader = MedullaSerialization.BinaryLoadFromObject(bytes);
			ValueSetObject copy = NewSet();
			copy.DeserializeValue(reader);
			Assert.True(copy.GetBool(KBool));
			Assert.Equal(-5, copy.GetSINT8(KSint8));
			Assert.Equal(123456, copy.GetSINT32(KSint32));
			Assert.Equal(3.25, copy.GetFLOAT64(KFloat));
			Assert.Equal(g, copy.GetGuid(KGuid));
			Assert.Equal("Grüße", copy.GetString(KText));
			long rawCopy = 0;
			Assert.Equal(8, copy.GetData(KRaw, MedullaValueType.SINT64, new IntPtr(&rawCopy), 8));
			Assert.Equal(raw, rawCopy);
			Assert.Equal("inner", copy.GetValueSet(KNested).GetString(KText));
			// GetKeys lists the keys in the order they were set, with the nested set last.
			Assert.Equal(new[] { KBool, KSint8, KSint32, KFloat, KGuid, KText, KRaw, KNested }, copy.GetKeys());

			using (var list = new MedullaSerialization())
			{
				// OpenIfExist reopens the enumeration on the reader; after Select(i), the reader's
				// ObtainElements returns element i.
				Assert.True(list.OpenIfExist(reader, Page));
				Assert.Equal(3, list.GetCount());
				for (int i = 0; i < 3; i++)
				{
					list.Select(i);
					Assert.Equal(i * 10, reader.ObtainElements().GetSINT32(KSint32));
				}
				Assert.Equal(g, reader.ObtainMetas().GetGuid(KGuid));
			}
			// An unknown key yields false instead of throwing.
			Assert.False(new MedullaSerialization().OpenIfExist(reader, Guid.NewGuid()));
		}

		[Fact]
		public void LoadingBytesThatAreNoSerializationFails()
		{
			// Five arbitrary bytes must surface as InvalidDataException.
			Assert.Throws<InvalidDataException>(() => MedullaSerialization.LoadValueSet(new byte[] { 1, 2, 3, 4, 5 }));
		}

		[Fact]
		public void ClipboardAndDragPayloadsCarryAValueSet()
		{
			Guid clip = Guid.NewGuid();
			ValueSetObject items = NewSet();
			ValueSetObject clipValues = NewSet();
			clipValues.SetString(KText, "clip.mp4");
			items.SetValueSet(clip, clipValues);

			// The constructor argument sizes Keys and Types, here to one entry each.
			var cbd = new ClipboardValueSetData(1) { Cutting = true };
			cbd.Keys[0] = clip;
			cbd.Types[0] = KGuid;
			cbd.Stream = MedullaSerialization.SaveValueSetAsBytes(items);
			var formatter = new BinaryFormatter();
			var ms = new MemoryStream();
			// The payload survives a BinaryFormatter round trip, and ToValueSet turns its Stream
			// back into the items set.
			formatter.Serialize(ms, cbd);
			ms.Position = 0;
			var pasted = (ClipboardValueSetData)formatter.Deserialize(ms);
			Assert.True(pasted.Cutting);
			Assert.Equal(clip, pasted.Keys[0]);
			Assert.Equal("clip.mp4", pasted.ToValueSet().GetValueSet(clip).GetString(KText));

			var drag = new DragValueSetData(this, 1);
			drag.Keys[0] = clip;
			// From pulls the same drag instance back out of a DataObject, and returns null when
			// the data holds something else, such as plain text.
			DragValueSetData dropped = DragValueSetData.From(new DataObject(drag));
			Assert.Same(drag, dropped);
			Assert.Null(DragValueSetData.From(new DataObject("text")));
		}

		[Fact]
		public void ModifiedServiceCountsChainsAndNotifies()
		{
			ModifiedService parent = ModifiedService.Create();
			ModifiedService child = ModifiedService.Create(parent);
			int events = 0;
			child.ProperyChanged += (s, e) => events++;
			// One touch on the child counts on both the child and its parent, and raises one
			// event.
			child.TouchModified();
			Assert.Equal(1u, child.ModifiedCounter);
			Assert.Equal(1u, parent.ModifiedCounter);
			Assert.Equal(1, events);
			// With events off the counter still rises to 2, but no event is raised.
			child.DisableEvents();
			child.TouchModified();
			child.EnableEvents();
			Assert.Equal(2u, child.ModifiedCounter);
			Assert.Equal(1, events);

			var vs = new ValueSetObject();
			// A set created on parent counts its changes there. After the child's two touches,
			// SetBool takes the parent to 3.
			vs.Create(parent);
			vs.SetBool(KBool, true);
			Assert.Equal(3u, parent.ModifiedCounter);
		}

		[Fact]
		public void AutoSavedValueSetLoadsBack()
		{
			ValueSetObject vs = NewSet();
			vs.SetString(KText, "unit");
			// The saved object is kept under ValueKey_Data of a holder set and loaded from there;
			// the result still reads as a value set with the original string.
			ComObject saved = MedullaSerialization.AutoSaveObject(vs.ToComObject());
			ValueSetObject holder = NewSet();
			holder.SetValue(Medulla.ValueKey_Data, saved);
			ComObject loaded = MedullaSerialization.AutoLoadObject(holder.GetValue(Medulla.ValueKey_Data));
			ValueSetObject back = NewSet();
			back.SetValue(KNested, loaded);
			Assert.Equal("unit", back.GetValueSet(KNested).GetString(KText));
		}
	}
}

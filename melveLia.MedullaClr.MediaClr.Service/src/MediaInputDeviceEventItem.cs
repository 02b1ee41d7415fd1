/*
 * Tracks one input-device event's previous and current reading and their signed difference;
 * ResetValue clears both readings, so the next SetValue reports a delta of zero.
 */
using System;

namespace melveLia.MedullaClr.MediaClr.Service {
	public class MediaInputDeviceEventItem {
		Guid mEventID;

		public object Tag { get; set; }
		public string Name { get; set; }
		public Guid EventID { get; private set; }
		public int? PreValue { get; set; }
		public int? Value { get; set; }
		public int Delta { get; private set; }

		public MediaInputDeviceEventItem (Guid eventID) {
			EventID = eventID;
		}

		public event EventHandler Changed;



		public void OnChanged (EventArgs e) {
			if (Changed != null)
				Changed (this, e);
		}

		public void SetValue (int v) {
			PreValue = Value;
			Value = v;
			if (PreValue == null || Value == null)
				Delta = 0;
			else {
				Delta = Value.Value - PreValue.Value;
				// A repeated reading is never reported as no change. For example, 5 followed by 5
				// gives +1, and 0 followed by 0 gives -1.
				if (Delta == 0) {
					if (v == 0)
						Delta = -1;
					else
						Delta = 1;
				}
			}
		}

		public void ResetValue () {
			PreValue = null;
			Value = null;
		}
	}
}

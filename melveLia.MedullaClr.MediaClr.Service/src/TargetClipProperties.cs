/*
 * Describes the target video and audio rate for a clip: a TargetClipTimeBaseMode per stream plus a
 * rate per stream. GetVideoRate and GetAudioRate turn a source rate into the target one by keeping
 * it, using the custom rate, or snapping it to the nearest entry of a fixed table. The snapping
 * uses FindRateIndexOf or IntelliFindRateIndexOf. GetValue, SetValue and GetValueNames expose the
 * four properties by name, and ValueCollectionOf gathers the distinct values each name takes
 * across several instances.
 */
using System;
using System.Collections.Generic;

namespace melveLia.MedullaClr.MediaClr.Service
{  
	public struct TargetClipProperties
	{
		public static readonly Rational[] StdVideoRates = new Rational[]{
			Rational.From(24000,1001),
			Rational.From(24,1),
			Rational.From(25,1),
			Rational.From(30000,1001),
			Rational.From(30,1), 
			Rational.From(48000,1001),
			Rational.From(48,1),
			Rational.From(50,1), 
			Rational.From(60000,1001),
			Rational.From(60,1),

		};
		/// <summary>
		/// AutoPalNtsc picks whichever of these two is nearer by absolute difference.
		/// </summary>
		public static readonly Rational[] PalNtscVideoRates = new Rational[]{
			Rational.From(25,1),
			Rational.From(30000,1001),
		};
		/// <summary>
		/// AutoAdjust video snaps only to these five rates, so through the multiple check a 50
		/// source maps to 25 and a 60 source to 30.
		/// </summary>
		public static readonly Rational[] AutoVideoRates = new Rational[]{
			Rational.From(24000,1001),
			Rational.From(24,1),
			Rational.From(25,1),
			Rational.From(30000,1001),
			Rational.From(30,1), 
		};
		/// <summary>
		/// The only audio target for AutoAdjust, so any source with a finite difference maps to
		/// 48000/1, including 44100 and 96000.
		/// </summary>
		public static readonly Rational[] StdAudioRates = new Rational[]{
			Rational.From(48000,1),
		};

		/// <summary>
		/// The int argument is not read. Unlike default(TargetClipProperties), this constructor
		/// sets the values listed below. The this() call first zeroes the auto-property backing
		/// fields, which a struct constructor must do before it can use the property setters.
		/// </summary>
		public TargetClipProperties(int v):this()
		{
            VideoTimeBase = TargetClipTimeBaseMode.Original;
            AudioTimeBase = TargetClipTimeBaseMode.Original;
            VideoRate = Rational.RatePal25;
            AudioRate = Rational.From(48000, 1);
        }
        public TargetClipTimeBaseMode VideoTimeBase { get; set; }
        public TargetClipTimeBaseMode AudioTimeBase { get; set; }

        public Rational VideoRate { get; set; }
        public Rational AudioRate { get; set; }

        /// <summary>
        /// Equal only when all four properties match, each compared with its own type's !=
        /// operator.
        /// </summary>
        public static bool operator ==(TargetClipProperties a, TargetClipProperties b)
        {
            if (a.VideoTimeBase != b.VideoTimeBase)
                return false;
            if (a.VideoRate != b.VideoRate)
                return false;
            if (a.AudioTimeBase != b.AudioTimeBase)
                return false;
            if (a.AudioRate != b.AudioRate)
                return false;
            return true;
        }
        public static bool operator !=(TargetClipProperties a, TargetClipProperties b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Rates print with three decimals, so 30000/1001 shows as 29.970.
        /// </summary>
        public override string ToString()
		{
			return string.Format("VideoTimeBase:{0} VideoRate:{1:0.000} AudioTimeBase:{2} AudioRate:{3:0.000}",
			    VideoTimeBase.ToString(),VideoRate.Rate,
			    AudioTimeBase.ToString(),AudioRate.Rate
			    );
		}
		
		/// <summary>
		/// Returns the index of the entry whose Rate is nearest to value.Rate, or -1 when no
		/// difference is strictly below maxToleranz. The scan runs from the last entry down and
		/// only a strictly smaller difference replaces the best, so a tie keeps the higher index.
		/// With PalNtscVideoRates and a 27.5 source, index 1 differs by about 2.47 and index 0 by
		/// 2.5, so 1 is returned.
		/// </summary>
		public static int FindRateIndexOf(Rational[] rates,Rational value,double maxToleranz)
		{
			int best_index = -1;
			double best_diff = maxToleranz;
			int count = rates.Length;
			while ((count -= 1) >= 0)
			{
				double diff =Math.Abs(rates[count].Rate - value.Rate);
				if (diff < best_diff)
				{					
					best_index = count;
					best_diff = diff;
				}			
			}
			return best_index;
		}
		/// <summary>
		/// Like FindRateIndexOf, but an entry also matches a source that is a whole multiple of it.
		/// When value.Rate divided by the entry (inverted if below 1) lies within 0.0001 of an
		/// integer n, the entry is compared with value.Rate / n. With AutoVideoRates and a 50
		/// source, direct differences are all 20 or more, but 50/25 is 2 and gives difference 0 at
		/// index 2, so 25 wins. 60000/1001 maps to 30000/1001 the same way.
		/// </summary>
		public static int IntelliFindRateIndexOf(Rational[] rates,Rational value,double maxToleranz)
		{
			int best_index = -1;
			double best_diff = maxToleranz;
			int count = rates.Length;
			while ((count-=1) >=0)
			{
				double diff =Math.Abs(rates[count].Rate - value.Rate);
				if (diff < best_diff)
				{					
					best_index = count;
					best_diff = diff;
				}			
				double div = value.Rate/rates[count].Rate;
				if (div < 1)
					div = 1/div;
				// Rounds to the nearest integer: 50/24 is about 2.083, rounds to 2 and misses the
				// 0.0001 tolerance, so 24 gets no multiple match.
				int i_div = (int)(div+0.5);
				if(Math.Abs(div-i_div) < 0.0001)
				{
					double di_diff = Math.Abs(rates[count].Rate - value.Rate/i_div);
					if (di_diff < best_diff)
					{
						best_index = count;
						best_diff = di_diff;
					}	
				}
			}
			return best_index;
		}
        /// <summary>
        /// Original returns the source and Custom the custom rate. Both Auto modes search with
        /// unlimited tolerance and fall back to sourceRate only if every difference is infinite or
        /// NaN. Any other mode value throws NotSupportedException.
        /// </summary>
        public static Rational GetVideoRate(Rational sourceRate, Rational customRate, TargetClipTimeBaseMode mode)
        {
            switch (mode)
            {
                default:
                    throw new NotSupportedException(mode.ToString());
                case TargetClipTimeBaseMode.Original:
                    {
                        return sourceRate;
                    }
                case TargetClipTimeBaseMode.Custom:
                    {
                        return customRate;
                    }
                case TargetClipTimeBaseMode.AutoAdjust:
                    {
                        var rats = AutoVideoRates;
                        int i = IntelliFindRateIndexOf(rats, sourceRate, double.MaxValue);
                        if (i < 0)
                            return sourceRate;
						return rats[i];
                    }
				// Plain nearest match without the multiple check, so a 50 source goes to
				// 30000/1001 (difference about 20.03) rather than 25 (difference 25).
				case TargetClipTimeBaseMode.AutoPalNtsc:
                    {
                        var rats = PalNtscVideoRates;
                        int i = FindRateIndexOf(rats, sourceRate, double.MaxValue);
                        if (i < 0)
                            return sourceRate;
						return rats[i];
                    }
            }
        }
		/// <summary>
		/// There is no AutoPalNtsc case here, so that mode throws NotSupportedException for audio.
		/// </summary>
		public static Rational GetAudioRate(Rational sourceRate,Rational customRate, TargetClipTimeBaseMode mode)
		{
			switch (mode)
			{
				default:
					throw new NotSupportedException(mode.ToString());  
				case TargetClipTimeBaseMode.Original: 
				{
					return sourceRate;
				}
				case TargetClipTimeBaseMode.AutoAdjust: 
			 	{
					int i = IntelliFindRateIndexOf(StdAudioRates,sourceRate,double.MaxValue);
					if (i < 0)
						return sourceRate;
					return StdAudioRates[i];
			 	}
				case TargetClipTimeBaseMode.Custom:
				{
					return customRate;
				}
			}
		}
        /// <summary>
        /// Merges one instance's values into dic, where each name maps to the distinct values seen
        /// so far in first-seen order, compared by ToString. Adding VideoRate values 25, 25 and 30
        /// from three instances leaves [25, 30]. Each new value copies the array into one a slot
        /// longer. A name outside GetValueNames makes GetValue throw NotSupportedException.
        /// </summary>
        public static void AddValueCollection(Dictionary<string, object[]> dic, string[] valueNames, TargetClipProperties source)
        {
            foreach (string name in valueNames)
            {
                object value = source.GetValue(name);
                if (!dic.ContainsKey(name))
                {
                    dic.Add(name, new object[] { value });
                }
                else
                {
                    string value_str = value.ToString();
                    var array = dic[name];
                    bool found = false;
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (string.Equals(value_str, array[i].ToString()))
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found)
                        continue;
                    object[] new_array = new object[array.Length + 1];
                    Array.Copy(array, new_array, array.Length);
                    new_array[array.Length] = value;
                    dic[name] = new_array;
                }
            }
        }
        /// <summary>
        /// An empty values array returns an empty dictionary; a name appears only after at least
        /// one instance is added.
        /// </summary>
        public static Dictionary<string, object[]> ValueCollectionOf(string[] valueNames, TargetClipProperties[] values)
        {
            var dic = new Dictionary<string, object[]>();
            foreach (TargetClipProperties source in values)
            {
                AddValueCollection(dic,valueNames, source);
            }
            return dic;
        }
        /// <summary>
        /// Lists exactly the names that GetValue and SetValue accept.
        /// </summary>
        public string[] GetValueNames()
        {
            return new string[]{
			    "VideoRate",
			    "AudioRate",
			    "VideoTimeBase",
			    "AudioTimeBase",
			    };
        }
        /// <summary>
        /// valueObject must box the exact property type, or the cast throws InvalidCastException.
        /// On a struct copy, such as one returned by GetTargetClipProperties, the change does not
        /// reach the stored value.
        /// </summary>
        public void SetValue(string name, object valueObject)
        {
            switch (name)
            {
                case "VideoRate":
                    VideoRate = (Rational)valueObject;
                    return;
                case "AudioRate":
                    AudioRate = (Rational)valueObject;
                    return;
                case "VideoTimeBase":
                    VideoTimeBase = (TargetClipTimeBaseMode)valueObject;
                    return;
                case "AudioTimeBase":
                    AudioTimeBase = (TargetClipTimeBaseMode)valueObject;
                    return;
                   
            }
            throw new NotSupportedException(name);
        }
        /// <summary>
        /// Returns the property boxed as object; any name other than the four throws
        /// NotSupportedException.
        /// </summary>
        public object GetValue(string name)
        {
            switch (name)
            {
                case "VideoRate":
                    return VideoRate;
                case "AudioRate":
                    return AudioRate;
                case "VideoTimeBase":
                    return VideoTimeBase;
                case "AudioTimeBase":
                    return AudioTimeBase;
            }
            throw new NotSupportedException(name);
        }
	}
}

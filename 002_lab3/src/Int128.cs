/*
 * Holds a 128-bit value as two 64-bit halves. It can be built from two halves, from a ulong
 * through implicit conversion, or from 16 bytes read big-endian. Both shift operators rotate the
 * whole 128 bits one bit per pass, and & works on each half.
 */
using System;

namespace Lab3
{
	public struct Int128
	{
		/// <summary>
		/// Старшие 
		/// </summary>
		public ulong High { get; private set; }

		/// <summary>
		/// Младшие 
		/// </summary>
		public ulong Low { get; private set; }
		
		public Int128(ulong high, ulong low)
			: this()
		{
			High = high;
			Low = low;
		}

		public Int128(byte[] bytes) : this()
		{
			// Fewer than 16 bytes throws, and bytes past index 15 are ignored.
			if (bytes.Length < 16) throw new Exception();
			High = GetText(new int[]{bytes[0], bytes[1], bytes[2], bytes[3], bytes[4], bytes[5], bytes[6], bytes[7]});
			Low = GetText(new int[] { bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15] });
		}


		private ulong GetText(int[] textArray)
		{
			ulong text = 0;
			var shift = 56;

			for (var i = 0; i < 8; i++)
			{
				// Byte 0 lands in bits 56 to 63, so {1,0,...} gives 0x0100000000000000; the shifts
				// never overlap, so += acts as OR.
				text += ((ulong)textArray[i]) << shift;
				shift -= 8;
			}
			return text;
		}

		public static implicit operator Int128(ulong value)
		{
			return new Int128(0, value);
		}

		public static Int128 operator <<(Int128 value, int count)
		{
			var lowResult = value.Low;
			var highResult = value.High;

			for (var i = 0; i < count; i++)
			{
				var lowTemp = lowResult & 9223372036854775808;
				var highTemp = highResult & 9223372036854775808;
				// High's top bit wraps into Low's bit 0 while Low's top bit carries into High.
				lowResult = (lowResult << 1) + (highTemp >> 63);
				highResult = (highResult << 1) + (lowTemp >> 63);
			}
			return new Int128(highResult, lowResult);
		}

		public static Int128 operator >>(Int128 value, int count)
		{
			var lowResult = value.Low;
			var highResult = value.High;

			for (var i = 0; i < count; i++)
			{
				var lowTemp = lowResult & 1;
				var highTemp = highResult & 1;
				// Low's bit 0 wraps round to High's bit 63.
				lowResult = (lowResult >> 1) + (highTemp << 63);
				highResult = (highResult >> 1) + (lowTemp << 63);
			}
			return new Int128(highResult, lowResult);
		}

		public static Int128 operator &(Int128 a, Int128 b)
		{
			return new Int128(a.High & b.High, a.Low & b.Low);
		}
	}
}

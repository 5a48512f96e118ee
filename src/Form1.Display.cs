/*
 * Handles the meter panel's settings and readings. Combo-box handlers for the primary function,
 * the secondary (2ND) function, the math function and the input range check each choice against
 * the other selections, and undo any choice that is not allowed. ApplySetCmd sends the settings
 * and reads them back, then clears the reading buffer and redraws. MeasValueConvert turns the raw
 * reading strings in Meas_ReadData_Buf, and the running Math statistics from CalcMathValue, into
 * the fixed-point text and unit strings held in Meas_Data_Buf and Meas_Unit_Buf. pictureBox1_Paint
 * draws those strings inside rounded panels.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Sets up the math parameter controls for a math-function index. The combo box is refilled
		/// first, with HoddPercentString for index 7 and with dBmRString otherwise, because the
		/// switch below sets SelectedIndex into that new list. For each index, the stored values in
		/// Para_SetData_Buf are loaded into the fields it uses, and the other fields are hidden.
		/// </summary>
		private void SelectMathParameter(int index)
		{
			// Clearing the items also clears the selection, so for indices 3 through 6 and the
			// default case the box has no selected item while it is hidden.
			MathdBCbox.Items.Clear();
			if (index == 7)
			{
				foreach (string item in HoddPercentString)
				{
					MathdBCbox.Items.Add(item);
				}
			}
			else
			{
				foreach (string item in dBmRString)
				{
					MathdBCbox.Items.Add(item);
				}
			}
			// Hidden text boxes are reset to "0.000000E+00", the same six-decimal form that
			// TextValueJudge produces. Index 7 reads its selection from Para_SetData_Buf[18],
			// while indices 1 and 2 read theirs from Para_SetData_Buf[19].
			switch (index)
			{
			case 1:
				label10.Text = "REF Ω";
				label10.Visible = true;
				MathdBCbox.SelectedIndex = int.Parse(Para_SetData_Buf[19]);
				MathdBCbox.Visible = true;
				label11.Text = "REF";
				label11.Visible = true;
				MathLoText.Text = Para_SetData_Buf[21];
				MathLoText.Visible = true;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			case 2:
				label10.Text = "REF Ω";
				label10.Visible = true;
				MathdBCbox.SelectedIndex = int.Parse(Para_SetData_Buf[19]);
				MathdBCbox.Visible = true;
				label11.Text = "Low";
				label11.Visible = false;
				MathLoText.Text = "0.000000E+00";
				MathLoText.Visible = false;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			case 3:
				label10.Text = "REF Ω";
				label10.Visible = false;
				MathdBCbox.Visible = false;
				label11.Text = "Low";
				label11.Visible = true;
				MathLoText.Text = Para_SetData_Buf[22];
				MathLoText.Visible = true;
				label12.Text = "High";
				label12.Visible = true;
				MathHiText.Text = Para_SetData_Buf[23];
				MathHiText.Visible = true;
				break;
			case 4:
				label10.Text = "REF Ω";
				label10.Visible = false;
				MathdBCbox.Visible = false;
				label11.Text = "M Value";
				label11.Visible = true;
				MathLoText.Text = Para_SetData_Buf[24];
				MathLoText.Visible = true;
				label12.Text = "B Value";
				label12.Visible = true;
				MathHiText.Text = Para_SetData_Buf[25];
				MathHiText.Visible = true;
				break;
			case 5:
				label10.Text = "REF Ω";
				label10.Visible = false;
				MathdBCbox.Visible = false;
				label11.Text = "Low";
				label11.Visible = false;
				MathLoText.Text = "0.000000E+00";
				MathLoText.Visible = false;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			case 6:
				label10.Text = "REF Ω";
				label10.Visible = false;
				MathdBCbox.Visible = false;
				label11.Text = "REF";
				label11.Visible = true;
				MathLoText.Text = Para_SetData_Buf[26];
				MathLoText.Visible = true;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			case 7:
				label10.Text = "Percent";
				label10.Visible = true;
				MathdBCbox.SelectedIndex = int.Parse(Para_SetData_Buf[18]);
				MathdBCbox.Visible = true;
				label11.Text = "Low";
				label11.Visible = false;
				MathLoText.Text = "0.000000E+00";
				MathLoText.Visible = false;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			default:
				label10.Text = "REF Ω";
				label10.Visible = false;
				MathdBCbox.Visible = false;
				label11.Text = "REF";
				label11.Visible = false;
				MathLoText.Text = "0.000000E+00";
				MathLoText.Visible = false;
				label12.Text = "High";
				label12.Visible = false;
				MathHiText.Text = "0.000000E+00";
				MathHiText.Visible = false;
				break;
			}
		}

		/// <summary>
		/// Returns false, after showing a single error box, when math index is not allowed with the
		/// current primary function. Indices 1 and 2 need FindFunc to return 1 or 2; any higher
		/// value sets reason 1. Indices 3 to 7 reject function 9 and F_DIOD, and indices 4 to 7
		/// also reject function 12. Index 0, or any index not in the switch, leaves reason at 0 and
		/// always returns true.
		/// </summary>
		private bool MathFuncCanUsed(int index)
		{
			int reason = 0;
			bool result = true;
			switch (index)
			{
			case 1:
				if (FindFunc(FuncCbox1.Text) > 2)
				{
					reason = 1;
				}
				break;
			case 2:
				if (FindFunc(FuncCbox1.Text) > 2)
				{
					reason = 1;
				}
				break;
			case 3:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					reason = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					reason = 3;
				}
				break;
			case 4:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					reason = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					reason = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					reason = 4;
				}
				break;
			case 5:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					reason = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					reason = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					reason = 4;
				}
				break;
			case 6:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					reason = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					reason = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					reason = 4;
				}
				break;
			case 7:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					reason = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					reason = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					reason = 4;
				}
				break;
			}
			// Only the first matching reason is reported, because the else-if chains above stop at
			// the first match.
			if (reason > 0)
			{
				result = false;
				if (reason == 1)
				{
					MessageBox.Show(" Only be used in DCV or ACV. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (reason == 2)
				{
					MessageBox.Show(" Can't be used in Continuity. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (reason == 3)
				{
					MessageBox.Show(" Can't be used in Diode. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (reason == 4)
				{
					MessageBox.Show(" Can't be used in Capacitance. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			return result;
		}

		/// <summary>
		/// Rejects "Temperature" on machine 11 and M_9041, and "4-Wire OHM" on machines 11, 12,
		/// M_9041 and M_9042. In both cases the selection goes back to the stored function before
		/// SelectFunc1Parameter runs on whatever text is selected at that point.
		/// </summary>
		private void FuncCbox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == M_9041) && FuncCbox1.Text.Equals("Temperature"))
			{
				MessageBox.Show(" The machine isn't support this function. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Para_SetData_Buf[0] holds the function as a 1-based number, so 1 is subtracted
				// to get the combo index. Changing SelectedIndex here fires this handler again,
				// this time with the reverted text.
				FuncCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[0]) - 1;
			}
			if ((GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == 12 || GlobalSettings.MachineID == M_9041 || GlobalSettings.MachineID == M_9042) && FuncCbox1.Text.Equals("4-Wire OHM"))
			{
				MessageBox.Show(" The machine isn't support this function. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				FuncCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[0]) - 1;
			}
			SelectFunc1Parameter(FuncCbox1.Text);
		}

		/// <summary>
		/// Any secondary function other than index 0 switches off math, since math is rejected in
		/// 2ND mode. When the primary function is 7 or 8, the input range box is forced to match
		/// the secondary function: it goes to 0 when the secondary is function 2, and it moves off
		/// 0 when the secondary is function 4.
		/// </summary>
		private void FuncCbox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectFunc2Parameter(FuncCbox2.Text);
			// The speed handler is re-run with null arguments so that its settings follow the new
			// secondary function.
			SpeedCbox1_SelectedIndexChanged(null, null);
			if (FuncCbox2.SelectedIndex != 0 && MathFuncCbox.SelectedIndex != 0)
			{
				MathFuncCbox.SelectedIndex = 0;
			}
			if (FindFunc(FuncCbox1.Text) == 7 || FindFunc(FuncCbox1.Text) == 8)
			{
				if (FindFunc(FuncCbox2.Text) == 2)
				{
					if (InputRCbox1.SelectedIndex > 0)
					{
						InputRCbox1.SelectedIndex = 0;
					}
				}
				else if (FindFunc(FuncCbox2.Text) == 4 && InputRCbox1.SelectedIndex == 0)
				{
					InputRCbox1.SelectedIndex = 1;
				}
			}
		}

		/// <summary>
		/// In 2ND mode, any math choice other than 0 is rejected. Resetting to 0 fires this handler
		/// again, and the else branch then sets up the parameters for index 0. Outside 2ND mode,
		/// the choice is checked by MathFuncCanUsed; a rejected choice is reset to 0 the same way.
		/// </summary>
		private void MathFuncCbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FuncCbox2.SelectedIndex > 0)
			{
				if (MathFuncCbox.SelectedIndex > 0)
				{
					MathFuncCbox.SelectedIndex = 0;
					MessageBox.Show(" Can't used in 2ND mode. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					SelectMathParameter(MathFuncCbox.SelectedIndex);
				}
			}
			else if (MathFuncCanUsed(MathFuncCbox.SelectedIndex))
			{
				SelectMathParameter(MathFuncCbox.SelectedIndex);
			}
			else
			{
				MathFuncCbox.SelectedIndex = 0;
			}
		}

		private void InputRCbox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Skips the check while either combo box is empty, unselected or showing "None". This
			// happens while the lists are being rebuilt, so the rules below do not run on
			// half-filled controls.
			if (FuncCbox1.Text.Equals("None") || FuncCbox1.SelectedIndex == -1 || FuncCbox1.Items.Count <= 1 || InputRCbox1.Text.Equals("None") || InputRCbox1.SelectedIndex == -1 || InputRCbox1.Items.Count <= 1)
			{
				return;
			}
			// Applies the same input-range rule as FuncCbox2_SelectedIndexChanged, then rebuilds
			// the range list for slot 0 with mode 7.
			if (FindFunc(FuncCbox1.Text) == 7 || FindFunc(FuncCbox1.Text) == 8)
			{
				if (FindFunc(FuncCbox2.Text) == 2)
				{
					if (InputRCbox1.SelectedIndex > 0)
					{
						InputRCbox1.SelectedIndex = 0;
					}
				}
				else if (FindFunc(FuncCbox2.Text) == 4 && InputRCbox1.SelectedIndex == 0)
				{
					InputRCbox1.SelectedIndex = 1;
				}
				CreatRangeBoxItem(GlobalSettings.MachineID, 7, 0);
			}
		}

		/// <summary>
		/// Mirror of InputRCbox1_SelectedIndexChanged for the secondary slot. The roles of the two
		/// function boxes are swapped, and the range list is rebuilt for slot 1.
		/// </summary>
		private void InputRCbox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FuncCbox2.Text.Equals("None") || FuncCbox2.SelectedIndex == -1 || FuncCbox2.Items.Count <= 1 || InputRCbox2.Text.Equals("None") || InputRCbox2.SelectedIndex == -1 || InputRCbox2.Items.Count <= 1)
			{
				return;
			}
			if (FindFunc(FuncCbox2.Text) == 7 || FindFunc(FuncCbox2.Text) == 8)
			{
				if (FindFunc(FuncCbox1.Text) == 2)
				{
					if (InputRCbox2.SelectedIndex > 0)
					{
						InputRCbox2.SelectedIndex = 0;
					}
				}
				else if (FindFunc(FuncCbox1.Text) == 4 && InputRCbox2.SelectedIndex == 0)
				{
					InputRCbox2.SelectedIndex = 1;
				}
				CreatRangeBoxItem(GlobalSettings.MachineID, 7, 1);
			}
		}

		/// <summary>
		/// Sends and re-reads the settings only when ConversionIndexToSetCmd reports something to
		/// send. In every case, it then clears the old readings and redraws, so the display never
		/// shows values measured under the previous settings.
		/// </summary>
		private void ApplySetCmd()
		{
			if (ConversionIndexToSetCmd() > 0)
			{
				ParaSetFlag = true;
				SCPI_Communications(2, ParaSetFlag);
				// The wait between the set command (mode 2) and the read-back (mode 3) comes from
				// Timer2IntervalTolerance. Without it, the read could run before the meter has
				// applied the new settings.
				Thread.Sleep(Timer2IntervalTolerance);
				ParaReadFlag = true;
				SCPI_Communications(3, ParaReadFlag);
			}
			// After clearing, MeasValueConvert writes "--------" and "---" for both channels,
			// because their reading slots are empty. The statistics lines keep their old text,
			// since types 2 to 4 return early.
			ClaerMeasReadData();
			ConvertMeasureValue();
			pictureBox1.Invalidate();
		}

		private void ClaerMeasReadData()
		{
			for (int i = 0; i < Meas_ReadData_Buf.Length; i++)
			{
				Meas_ReadData_Buf[i] = null;
			}
		}

		/// <summary>
		/// Copies the control values into the settings with ChangeDataToIndex(1). The settings are
		/// applied only if CheckSetDataExchange accepts the exchange.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			ChangeDataToIndex(1);
			if (CheckSetDataExchange())
			{
				ApplySetCmd();
			}
		}


		/// <summary>
		/// Updates the running minimum, maximum and average of the primary reading, and only
		/// outside 2ND mode. LogDataTotalCount must already include the current sample. Count 1
		/// restarts all three. For example, readings 2 and 4 give count 2, total 6 and average 3.
		/// </summary>
		private void CalcMathValue()
		{
			if (FuncCbox2.SelectedIndex != 0)
			{
				return;
			}
			double value = double.Parse(Meas_ReadData_Buf[0]);
			if (LogDataTotalCount == 1)
			{
				// A reading above 1E+12 is stored as INFVlaue.
				if (value > 1E+12)
				{
					value = INFVlaue;
				}
				MathMinValue = value;
				MathMaxValue = value;
				MathTotalValue = value;
			}
			else
			{
				// A reading above 1E+12 sets the maximum and the total to INFVlaue and leaves the
				// minimum as it was.
				if (value > 1E+12)
				{
					MathMaxValue = INFVlaue;
					MathTotalValue = INFVlaue;
				}
				else
				{
					if (value < MathMinValue)
					{
						MathMinValue = value;
					}
					if (value > MathMaxValue)
					{
						MathMaxValue = value;
					}
					MathTotalValue += value;
				}
			}
			MathAvgValue = MathTotalValue / LogDataTotalCount;
		}


		/// <summary>
		/// Maps an SI prefix letter in str to its power of ten, such as "k" to 3 and "µ" to -6. The
		/// prefixes are checked in a fixed order, and an empty string or an unknown letter gives 0.
		/// </summary>
		private int GetStringUnit(string str)
		{
			int result;
			if (str.Contains("p"))
			{
				result = -12;
			}
			else if (str.Contains("n"))
			{
				result = -9;
			}
			else if (str.Contains("µ"))
			{
				result = -6;
			}
			else if (str.Contains("m") && str != "dBm")
			{
				// The unit "dBm" contains an "m" but is not a milli prefix, so it is excluded
				// here; without this it would map to -3.
				result = -3;
			}
			else if (str.Contains("k"))
			{
				result = 3;
			}
			else if (str.Contains("M"))
			{
				result = 6;
			}
			else if (str.Contains("G"))
			{
				result = 9;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Types 0 and 1 are the primary and secondary readings. Types 2, 3 and 4 are the minimum,
		/// maximum and average, and they are formatted only outside 2ND mode, matching
		/// CalcMathValue.
		/// </summary>
		private void ConvertMeasureValue()
		{
			MeasValueConvert(0);
			MeasValueConvert(1);
			if (FuncCbox2.SelectedIndex == 0)
			{
				MeasValueConvert(2);
				MeasValueConvert(3);
				MeasValueConvert(4);
			}
		}
		/// <summary>
		/// Formats one display slot. The value is split into a mantissa and a decimal exponent. A
		/// prefix and a decimal-point position are then chosen, either from the range table or by
		/// engineering steps when math is active. Finally, the mantissa is rescaled into a fixed
		/// digit pattern.
		/// </summary>
		private void MeasValueConvert(int type)
		{
			int func = 0;
			int range = 0;
			string format;
			string valueText = "--------";
			string unit = "---";
			string prefix = "";
			double mantissa;
			int exponent;
			int prefixExponent = 0;
			int point = 1;
			// Statistics slots are skipped when there is no primary reading. Primary and secondary
			// slots are first set to dashes, so an early return leaves them showing "--------" and
			// "---".
			if (type > 1)
			{
				if (string.IsNullOrEmpty(Meas_ReadData_Buf[0]))
				{
					return;
				}
			}
			else
			{
				Meas_Data_Buf[type] = valueText;
				Meas_Unit_Buf[type] = unit;
				// The primary reading sits at index 0 and the secondary at index 3, which is why
				// the index is type * 3.
				if (string.IsNullOrEmpty(Meas_ReadData_Buf[type * 3]))
				{
					return;
				}
				if (type == 1 && FuncCbox2.Text.Equals("Off"))
				{
					return;
				}
				if (type == 0 && FuncCbox1.Text.Equals("None"))
				{
					return;
				}
			}
			// The digit pattern has six digits on M_8351, M_8352 and M_9052 and five on other
			// machines. Capacitance later overrides it with four.
			if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
			{
				format = "000000";
			}
			else
			{
				format = "00000";
			}
			// When the range flag (Para_SetData_Buf[1] or [8]) is 1, FindRange works out the range
			// from the reading buffer; otherwise the stored range number is used.
			if (type == 1)
			{
				func = int.Parse(Para_SetData_Buf[7]);
				if (int.Parse(Para_SetData_Buf[8]) == 1)
				{
					range = FindRange(FindFunc(FuncCbox2.Text), Meas_ReadData_Buf[5]);
				}
				else
				{
					range = int.Parse(Para_SetData_Buf[9]);
				}
			}
			else
			{
				func = int.Parse(Para_SetData_Buf[0]);
				if (int.Parse(Para_SetData_Buf[1]) == 1)
				{
					range = FindRange(FindFunc(FuncCbox1.Text), Meas_ReadData_Buf[2]);
				}
				else
				{
					range = int.Parse(Para_SetData_Buf[2]);
				}
			}
			double value;
			if (type <= 1)
			{
				value = double.Parse(Meas_ReadData_Buf[type * 3]);
			}
			else if (type == 2)
			{
				value = MathMinValue;
			}
			else if (type == 3)
			{
				value = MathMaxValue;
			}
			else
			{
				value = MathAvgValue;
			}
			// The "E" format always gives a mantissa with one integer digit and a signed exponent.
			// For example, 12.3456 becomes "1.234560E+001", which gives mantissa 1.23456 and
			// exponent 1.
			string[] parts = value.ToString("E").Split('E');
			mantissa = double.Parse(parts[0]);
			exponent = int.Parse(parts[1]);
			// From this point value holds only the magnitude, used for choosing the prefix. The
			// sign stays in mantissa.
			value = Math.Abs(value);
			switch (func)
			{
			case 1:
				unit = "VDC";
				break;
			case 2:
				unit = "VAC";
				break;
			case 3:
				unit = "ADC";
				break;
			case 4:
				unit = "AAC";
				break;
			case 5:
			case 6:
				unit = "Ω";
				break;
			case 7:
				unit = "Hz";
				break;
			case 8:
				unit = "s";
				break;
			case 9:
				unit = "Ω";
				break;
			case 10:
				unit = "VDC";
				break;
			case 11:
				unit = "℃";
				break;
			case 12:
				unit = "F";
				break;
			}
			// Math results other than index 7 have no fixed range, so the decimal point follows
			// the exponent in engineering steps.
			if (MathFuncCbox.SelectedIndex > 0 && MathFuncCbox.SelectedIndex != 7)
			{
				int fullScale;
				int scaleDigits;
				if (GlobalSettings.MachineID == M_8351)
				{
					fullScale = 119999;
					scaleDigits = 5;
				}
				else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
				{
					fullScale = 239999;
					scaleDigits = 5;
				}
				else
				{
					fullScale = 50999;
					scaleDigits = 4;
				}
				prefix = "";
				// The exponent is moved into 0 to 2 by adding 3 and taking the remainder. For
				// example, exponent -4 becomes 2, and point becomes 3.
				point = exponent;
				while (point < 0)
				{
					point += 3;
				}
				point = point % 3 + 1;
				// If the scaled mantissa is above the machine's full-scale count, the point moves
				// one place right. For example, mantissa 6.0 gives 60000, which is above 50999.
				if (Math.Abs(mantissa * Math.Pow(10.0, scaleDigits)) > fullScale)
				{
					point++;
				}
				// A point past 3 wraps back, and value is multiplied by 1000 so that the prefix
				// chosen below moves up one step to match.
				if (point > 3)
				{
					point -= 3;
					value *= Math.Pow(10.0, 3.0);
				}
				if (value >= 1E+12)
				{
					prefixExponent = 12;
					prefix = "T";
				}
				else if (value >= 1E+09)
				{
					prefixExponent = 9;
					prefix = "G";
				}
				else if (value >= 1E+06)
				{
					prefixExponent = 6;
					prefix = "M";
				}
				else if (value >= 1000.0)
				{
					prefixExponent = 3;
					prefix = "k";
				}
				else if (value >= 1.0)
				{
					prefixExponent = 0;
					prefix = "";
				}
				else if (value >= 0.001)
				{
					prefixExponent = -3;
					prefix = "m";
				}
				else if (value >= 1E-06)
				{
					prefixExponent = -6;
					prefix = "µ";
				}
				else if (value >= 1E-09)
				{
					prefixExponent = -9;
					prefix = "n";
				}
				else if (value >= 1E-12)
				{
					prefixExponent = -12;
					prefix = "p";
				}
				else
				{
					prefixExponent = 0;
				}
				// dB and dBm replace the unit. Indices 5 and 6 show no unit, and other indices
				// keep the function's unit.
				switch (MathFuncCbox.SelectedIndex)
				{
				case 1:
					unit = "dB";
					break;
				case 2:
					unit = "dBm";
					break;
				case 5:
				case 6:
					unit = "";
					break;
				}
			}
			else
			{
				// The function and range table sets the point and the prefix. A range number not
				// listed leaves the defaults of point 1 and no prefix.
				switch (func)
				{
				case 1:
				case 2:
					if (range == 1)
					{
						point = 3;
						prefix = "m";
					}
					else if (range == 2)
					{
						point = 1;
						prefix = "";
					}
					else if (range == 3)
					{
						point = 2;
						prefix = "";
					}
					else if (range == 4)
					{
						point = 3;
						prefix = "";
					}
					else if (range == 5)
					{
						point = 4;
						prefix = "";
					}
					break;
				case 3:
				case 4:
					if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						if (range == 1)
						{
							point = 2;
							prefix = "m";
						}
						else if (range == 2)
						{
							point = 3;
							prefix = "m";
						}
						else if (range == 3)
						{
							point = 1;
							prefix = "";
						}
						else if (range == 4)
						{
							point = 2;
							prefix = "";
						}
					}
					else
					{
						if (range == 1)
						{
							point = 3;
							prefix = "µ";
						}
						else if (range == 2)
						{
							point = 1;
							prefix = "m";
						}
						else if (range == 3)
						{
							point = 2;
							prefix = "m";
						}
						else if (range == 4)
						{
							point = 3;
							prefix = "m";
						}
						else if (range == 5)
						{
							point = 1;
							prefix = "";
						}
						else if (range == 6)
						{
							point = 2;
							prefix = "";
						}
					}
					break;
				case 5:
				case 6:
					if (range == 1)
					{
						point = 3;
						prefix = "";
					}
					else if (range == 2)
					{
						point = 1;
						prefix = "k";
					}
					else if (range == 3)
					{
						point = 2;
						prefix = "k";
					}
					else if (range == 4)
					{
						point = 3;
						prefix = "k";
					}
					else if (range == 5)
					{
						point = 1;
						prefix = "M";
					}
					else if (range == 6)
					{
						if (GlobalSettings.MachineID == M_9041 || GlobalSettings.MachineID == M_9042)
						{
							point = 3;
						}
						else
						{
							point = 2;
						}
						prefix = "M";
					}
					else if (range == 7)
					{
						point = 3;
						prefix = "M";
					}
					break;
				case 7:
				{
					int fullScale;
					if (GlobalSettings.MachineID == M_8351)
					{
						fullScale = 120000;
					}
					else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						fullScale = 240000;
					}
					else
					{
						fullScale = 510000;
					}
					// Frequency has no range, so the magnitude is compared with decade fractions
					// of full scale. The division is on integers, so 510000 gives thresholds
					// 51000, 5100 and 510. For example, 12345 Hz becomes "+12.345" with prefix k.
					if (value >= fullScale)
					{
						point = 1;
						prefix = "M";
					}
					else if (value >= fullScale / 10)
					{
						point = 3;
						prefix = "k";
					}
					else if (value >= fullScale / 100)
					{
						point = 2;
						prefix = "k";
					}
					else if (value >= fullScale / 1000)
					{
						point = 1;
						prefix = "k";
					}
					else
					{
						point = 3;
						prefix = "";
					}
					break;
				}
				case 8:
				{
					double fullScale;
					if (GlobalSettings.MachineID == M_8351)
					{
						fullScale = 1.2;
					}
					else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						fullScale = 2.4;
					}
					else
					{
						fullScale = 5.1;
					}
					// Period uses microseconds below full scale × 100 µ, and milliseconds below
					// full scale × 100 m. Inside each band, the point follows the decade, for
					// example with 5.1: below 5.1 µs it is 1, below 51 µs it is 2, otherwise 3.
					if (value < fullScale * 100.0 * 1E-06)
					{
						fullScale *= 1E-06;
						if (value < fullScale)
						{
							point = 1;
						}
						else if (value < fullScale * 10.0)
						{
							point = 2;
						}
						else
						{
							point = 3;
						}
						prefix = "µ";
					}
					else if (value < fullScale * 100.0 * 0.001)
					{
						fullScale *= 0.001;
						if (value < fullScale)
						{
							point = 1;
						}
						else if (value < fullScale * 10.0)
						{
							point = 2;
						}
						else
						{
							point = 3;
						}
						prefix = "m";
					}
					else
					{
						point = 1;
						prefix = "";
					}
					break;
				}
				case 9:
					point = 4;
					prefix = "";
					break;
				case 10:
					if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						point = 2;
					}
					else
					{
						point = 1;
					}
					prefix = "";
					break;
				case 11:
					point = 4;
					prefix = "";
					break;
				case 12:
					format = "0000";
					if (range == 1)
					{
						point = 2;
						prefix = "n";
					}
					else if (range == 2)
					{
						point = 3;
						prefix = "n";
					}
					else if (range == 3)
					{
						point = 1;
						prefix = "µ";
					}
					else if (range == 4)
					{
						point = 2;
						prefix = "µ";
					}
					else if (range == 5)
					{
						point = 3;
						prefix = "µ";
					}
					break;
				}
				// prefixExponent comes from the chosen prefix, so the mantissa rescaling below
				// matches the unit text shown.
				prefixExponent = GetStringUnit(prefix);
			}
			// An exponent of 30 or more is shown as "OverLoad" instead of digits.
			if (exponent >= 30)
			{
				valueText = "OverLoad";
			}
			else
			{
				// The point is placed into the pattern and the mantissa is rescaled by exponent
				// minus prefixExponent. For example, 1.2345E-04 with prefix µ and point 3 gives
				// 123.45 and the pattern "000.00", which shows "+123.45".
				format = format.Insert(point, ".");
				format = "{0:" + format + "}";
				exponent = exponent - prefixExponent;
				mantissa *= Math.Pow(10.0, exponent);
				valueText = string.Format(format, mantissa);
				// Only non-negative values get an explicit "+". Negative values already carry "-"
				// from the format.
				if (mantissa >= 0.0)
				{
					valueText = "+" + valueText;
				}
			}
			// Statistics slots show only a space and the prefix, because the unit is not repeated
			// after them.
			if (type > 1)
			{
				Meas_Data_Buf[type] = valueText;
				Meas_Unit_Buf[type] = " " + prefix;
			}
			else
			{
				Meas_Data_Buf[type] = valueText;
				Meas_Unit_Buf[type] = prefix + unit;
			}
		}

		/// <summary>
		/// Builds a closed rounded rectangle from four quarter-circle arcs, starting at the
		/// top-left corner and going clockwise. Each arc's ellipse is radius*2 square, so width and
		/// height should be at least 2*radius.
		/// </summary>
		private System.Drawing.Drawing2D.GraphicsPath GetRectPath(int x, int y, int width, int height, int radius)
		{
			System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
			graphicsPath.AddArc(x, y, radius * 2, radius * 2, 180f, 90f);
			graphicsPath.AddArc(x + width - radius * 2, y, radius * 2, radius * 2, 270f, 90f);
			graphicsPath.AddArc(x + width - radius * 2, y + height - radius * 2, radius * 2, radius * 2, 0f, 90f);
			graphicsPath.AddArc(x, y + height - radius * 2, radius * 2, radius * 2, 90f, 90f);
			graphicsPath.CloseFigure();
			return graphicsPath;
		}

		/// <summary>
		/// Draws the display. The layout is two 90-pixel value panels, a 20-pixel count strip at y
		/// 181, and a 120-pixel statistics panel at the bottom. Each panel shows the texts that
		/// MeasValueConvert left in Meas_Data_Buf and Meas_Unit_Buf.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			int panelRadius = 8;
			Rectangle valueRect1 = new Rectangle(1, 1, pictureBox1.Width - 2, 90);
			Rectangle valueRect2 = new Rectangle(1, 91, pictureBox1.Width - 2, 90);
			Rectangle unitRect1 = new Rectangle(pictureBox1.Width - 60, valueRect1.Bottom - 20 - 5, 50, 20);
			Rectangle unitRect2 = new Rectangle(pictureBox1.Width - 60, valueRect2.Bottom - 20 - 5, 50, 20);
			Rectangle countRect = new Rectangle(1, 181, pictureBox1.Width - 2, 20);
			Rectangle tagRect1 = new Rectangle(6, 7, 30, 16);
			Rectangle tagRect2 = new Rectangle(6, valueRect2.Y + 7, 30, 16);
			Rectangle statPanelRect = new Rectangle(1, pictureBox1.Height - 1 - 120, pictureBox1.Width - 2, 120);
			Rectangle statRect = new Rectangle(statPanelRect.X + 20, statPanelRect.Y + 15, pictureBox1.Width - (statPanelRect.X + 20), 20);
			Rectangle textRect;
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Graphics graphics = e.Graphics;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Pen pen = new Pen(Color.Orange, 1f);
			Font font = new Font("Arial", 9f);
			graphics.DrawPath(pen, GetRectPath(valueRect1.X, valueRect1.Y, valueRect1.Width, valueRect1.Height, panelRadius));
			graphics.DrawPath(pen, GetRectPath(valueRect2.X, valueRect2.Y, valueRect2.Width, valueRect2.Height, panelRadius));
			graphics.DrawPath(pen, GetRectPath(countRect.X, countRect.Y, countRect.Width, countRect.Height, panelRadius - 3));
			graphics.DrawPath(pen, GetRectPath(statPanelRect.X, statPanelRect.Y, statPanelRect.Width, statPanelRect.Height, panelRadius));
			pen.Color = Color.Black;
			int radius = 3;
			graphics.DrawPath(pen, GetRectPath(tagRect1.X, tagRect1.Y, tagRect1.Width, tagRect1.Height, radius));
			graphics.DrawString("1ST", font, Brushes.Black, tagRect1, stringFormat);
			// The same rectangle is moved to the right of the tag box and widened, to hold the
			// function name.
			tagRect1.X += tagRect1.Width + 3;
			tagRect1.Width = 80;
			string funcText;
			if (FuncCbox1.Text.Equals("None"))
			{
				funcText = "Off";
			}
			else
			{
				funcText = FuncCbox1.Text;
			}
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(funcText, font, Brushes.Black, tagRect1, stringFormat);
			stringFormat.Alignment = StringAlignment.Center;
			graphics.DrawPath(pen, GetRectPath(tagRect2.X, tagRect2.Y, tagRect2.Width, tagRect2.Height, radius));
			graphics.DrawString("2ND", font, Brushes.Black, tagRect2, stringFormat);
			tagRect2.X += tagRect2.Width + 3;
			tagRect2.Width = 80;
			funcText = FuncCbox2.Text;
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(funcText, font, Brushes.Black, tagRect2, stringFormat);
			font = new Font("Droid Sans Mono Slashed", 25f);
			stringFormat.Alignment = StringAlignment.Center;
			graphics.DrawString(Meas_Data_Buf[0], font, Brushes.Black, valueRect1, stringFormat);
			font = new Font("Arial", 11f);
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(Meas_Unit_Buf[0], font, Brushes.Black, unitRect1, stringFormat);
			// The second value is drawn only in 2ND mode; otherwise its panel stays empty.
			if (FuncCbox2.SelectedIndex > 0)
			{
				font = new Font("Droid Sans Mono Slashed", 25f);
				stringFormat.Alignment = StringAlignment.Center;
				graphics.DrawString(Meas_Data_Buf[1], font, Brushes.Black, valueRect2, stringFormat);
				font = new Font("Arial", 11f);
				stringFormat.Alignment = StringAlignment.Near;
				graphics.DrawString(Meas_Unit_Buf[1], font, Brushes.Black, unitRect2, stringFormat);
			}
			font = new Font("Arial", 9f);
			stringFormat.Alignment = StringAlignment.Center;
			textRect = countRect;
			textRect.Width = 70;
			graphics.DrawString("LogCount:", font, Brushes.Black, textRect, stringFormat);
			textRect.X += textRect.Width;
			textRect.Width = pictureBox1.Width - 1 - textRect.X;
			graphics.DrawString(LogDataTotalCount.ToString(), font, Brushes.Black, textRect, stringFormat);
			// The statistics appear only outside 2ND mode and only while checkBox1 is checked,
			// matching the slots that ConvertMeasureValue fills.
			if (FuncCbox2.SelectedIndex == 0 && checkBox1.Checked)
			{
				font = new Font("Droid Sans Mono Slashed", 12f);
				stringFormat.Alignment = StringAlignment.Near;
				textRect = statRect;
				graphics.DrawString("Minimum: " + Meas_Data_Buf[2] + Meas_Unit_Buf[2], font, Brushes.Black, textRect, stringFormat);
				textRect.Y += 25;
				graphics.DrawString("Maximum: " + Meas_Data_Buf[3] + Meas_Unit_Buf[3], font, Brushes.Black, textRect, stringFormat);
				textRect.Y += 25;
				graphics.DrawString("Average: " + Meas_Data_Buf[4] + Meas_Unit_Buf[4], font, Brushes.Black, textRect, stringFormat);
				textRect.Y += 25;
				graphics.DrawString("Count  : " + LogDataTotalCount.ToString(), font, Brushes.Black, textRect, stringFormat);
			}
		}

		/// <summary>
		/// Normalises user input. Type 1 gives five-decimal scientific notation, type 2 gives an
		/// integer, and any other type gives six decimals. If parsing fails, an error is shown and
		/// tempdata (the previous text) is returned unchanged.
		/// </summary>
		private string TextValueJudge(string data, string tempdata, int type)
		{
			string text;
			string format;
			if (type == 1)
			{
				format = "0.00000E+00";
			}
			else
			{
				format = "0.000000E+00";
			}
			format = "{0:" + format + "}";
			try
			{
				if (type == 2)
				{
					text = int.Parse(data).ToString();
				}
				else
				{
					text = string.Format(format, double.Parse(data));
				}
			}
			catch
			{
				MessageBox.Show("Unable to convert", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				text = tempdata;
			}
			return text;
		}

		/// <summary>
		/// Enter commits the low value and sets RefChangeFlag. For "Compare", the low value must be
		/// strictly below the high value, otherwise the previous text and the flag are restored.
		/// </summary>
		private void MathLoText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				RefChangeFlag = true;
				MathLoText.Text = TextValueJudge(MathLoText.Text, textTemp, 0);
				if (MathFuncCbox.Text.Equals("Compare") && double.Parse(MathLoText.Text) >= double.Parse(MathHiText.Text))
				{
					MessageBox.Show("LowScale must be less than HighScale", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					MathLoText.Text = textTemp;
					RefChangeFlag = false;
				}
			}
		}

		/// <summary>
		/// Saves the text on focus so that TextValueJudge and the Compare check can restore it.
		/// </summary>
		private void MathLoText_Enter(object sender, EventArgs e)
		{
			textTemp = MathLoText.Text;
		}

		/// <summary>
		/// Leaving the box reformats its text, or restores the text saved on entry if it cannot be
		/// parsed.
		/// </summary>
		private void MathLoText_Leave(object sender, EventArgs e)
		{
			MathLoText.Text = TextValueJudge(MathLoText.Text, textTemp, 0);
		}
	}
}

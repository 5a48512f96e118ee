using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace DMM_Viewer3
{
    public partial class Form1 : Form
    {
		private void SelectMathParameter(int index)
		{
			MathdBCbox.Items.Clear();
			if (index == 7)
			{
				foreach (string text in HoddPercentString)
				{
					MathdBCbox.Items.Add(text);
				}
			}
			else
			{
				foreach (string text2 in dBmRString)
				{
					MathdBCbox.Items.Add(text2);
				}
			}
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

		private bool MathFuncCanUsed(int index)
		{
			int num = 0;
			bool result = true;
			switch (index)
			{
			case 1:
				if (FindFunc(FuncCbox1.Text) > 2)
				{
					num = 1;
				}
				break;
			case 2:
				if (FindFunc(FuncCbox1.Text) > 2)
				{
					num = 1;
				}
				break;
			case 3:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					num = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					num = 3;
				}
				break;
			case 4:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					num = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					num = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					num = 4;
				}
				break;
			case 5:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					num = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					num = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					num = 4;
				}
				break;
			case 6:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					num = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					num = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					num = 4;
				}
				break;
			case 7:
				if (FindFunc(FuncCbox1.Text) == 9)
				{
					num = 2;
				}
				else if (FindFunc(FuncCbox1.Text) == F_DIOD)
				{
					num = 3;
				}
				else if (FindFunc(FuncCbox1.Text) == 12)
				{
					num = 4;
				}
				break;
			}
			if (num > 0)
			{
				result = false;
				if (num == 1)
				{
					MessageBox.Show(" Only be used in DCV or ACV. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (num == 2)
				{
					MessageBox.Show(" Can't be used in Continuity. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (num == 3)
				{
					MessageBox.Show(" Can't be used in Diode. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (num == 4)
				{
					MessageBox.Show(" Can't be used in Capacitance. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			return result;
		}

		private void FuncCbox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if ((GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == M_9041) && FuncCbox1.Text.Equals("Temperature"))
			{
				MessageBox.Show(" The machine isn't support this function. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				FuncCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[0]) - 1;
			}
			if ((GlobalSettings.MachineID == 11 || GlobalSettings.MachineID == 12 || GlobalSettings.MachineID == M_9041 || GlobalSettings.MachineID == M_9042) && FuncCbox1.Text.Equals("4-Wire OHM"))
			{
				MessageBox.Show(" The machine isn't support this function. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				FuncCbox1.SelectedIndex = int.Parse(Para_SetData_Buf[0]) - 1;
			}
			SelectFunc1Parameter(FuncCbox1.Text);
		}

		private void FuncCbox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectFunc2Parameter(FuncCbox2.Text);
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

		private void MathFuncCbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (FuncCbox2.SelectedIndex > 0)
			{
				if (MathFuncCbox.SelectedIndex > 0)
				{
					MathFuncCbox.SelectedIndex = 0;
					MessageBox.Show(" Can't used in 2ND mode. ", " Error ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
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
			if (FuncCbox1.Text.Equals("None") || FuncCbox1.SelectedIndex == -1 || FuncCbox1.Items.Count <= 1 || InputRCbox1.Text.Equals("None") || InputRCbox1.SelectedIndex == -1 || InputRCbox1.Items.Count <= 1)
			{
				return;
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
				CreatRangeBoxItem(GlobalSettings.MachineID, 7, 0);
			}
		}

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

		private void ApplySetCmd()
		{
			if (ConversionIndexToSetCmd() > 0)
			{
				ParaSetFlag = true;
				SCPI_Communications(2, ParaSetFlag);
				Thread.Sleep(Timer2IntervalTolerance);
				ParaReadFlag = true;
				SCPI_Communications(3, ParaReadFlag);
			}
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

		private void button1_Click(object sender, EventArgs e)
		{
			ChangeDataToIndex(1);
			if (CheckSetDataExchange())
			{
				ApplySetCmd();
			}
		}


		private void CalcMathValue()
		{
			if (FuncCbox2.SelectedIndex != 0)
			{
				return;
			}
			double num = double.Parse(Meas_ReadData_Buf[0]);
			if (LogDataTotalCount == 1)
			{
				if (num > 1E+12)
				{
					num = INFVlaue;
				}
				MathMinValue = num;
				MathMaxValue = num;
				MathTotalValue = num;
			}
			else
			{
				if (num > 1E+12)
				{
					MathMaxValue = INFVlaue;
					MathTotalValue = INFVlaue;
				}
				else
				{
					if (num < MathMinValue)
					{
						MathMinValue = num;
					}
					if (num > MathMaxValue)
					{
						MathMaxValue = num;
					}
					MathTotalValue += num;
				}
			}
			MathAvgValue = MathTotalValue / LogDataTotalCount;
		}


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
		private void MeasValueConvert(int type)
		{
			int num = 0;
			int num2 = 0;
			string format;
			string text = "--------";
			string text2 = "---";
			string text3 = "";
			double num3;
			int num4;
			int num5 = 0;
			int num6 = 1;
			if (type > 1)
			{
				if (string.IsNullOrEmpty(Meas_ReadData_Buf[0]))
				{
					return;
				}
			}
			else
			{
				Meas_Data_Buf[type] = text;
				Meas_Unit_Buf[type] = text2;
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
			if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
			{
				format = "000000";
			}
			else
			{
				format = "00000";
			}
			if (type == 1)
			{
				num = int.Parse(Para_SetData_Buf[7]);
				if (int.Parse(Para_SetData_Buf[8]) == 1)
				{
					num2 = FindRange(FindFunc(FuncCbox2.Text), Meas_ReadData_Buf[5]);
				}
				else
				{
					num2 = int.Parse(Para_SetData_Buf[9]);
				}
			}
			else
			{
				num = int.Parse(Para_SetData_Buf[0]);
				if (int.Parse(Para_SetData_Buf[1]) == 1)
				{
					num2 = FindRange(FindFunc(FuncCbox1.Text), Meas_ReadData_Buf[2]);
				}
				else
				{
					num2 = int.Parse(Para_SetData_Buf[2]);
				}
			}
			double num7;
			if (type <= 1)
			{
				num7 = double.Parse(Meas_ReadData_Buf[type * 3]);
			}
			else if (type == 2)
			{
				num7 = MathMinValue;
			}
			else if (type == 3)
			{
				num7 = MathMaxValue;
			}
			else
			{
				num7 = MathAvgValue;
			}
			string[] array = num7.ToString("E").Split('E');
			num3 = double.Parse(array[0]);
			num4 = int.Parse(array[1]);
			num7 = Math.Abs(num7);
			switch (num)
			{
			case 1:
				text2 = "VDC";
				break;
			case 2:
				text2 = "VAC";
				break;
			case 3:
				text2 = "ADC";
				break;
			case 4:
				text2 = "AAC";
				break;
			case 5:
			case 6:
				text2 = "Ω";
				break;
			case 7:
				text2 = "Hz";
				break;
			case 8:
				text2 = "s";
				break;
			case 9:
				text2 = "Ω";
				break;
			case 10:
				text2 = "VDC";
				break;
			case 11:
				text2 = "℃";
				break;
			case 12:
				text2 = "F";
				break;
			}
			if (MathFuncCbox.SelectedIndex > 0 && MathFuncCbox.SelectedIndex != 7)
			{
				int num8;
				int num9;
				if (GlobalSettings.MachineID == M_8351)
				{
					num8 = 119999;
					num9 = 5;
				}
				else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
				{
					num8 = 239999;
					num9 = 5;
				}
				else
				{
					num8 = 50999;
					num9 = 4;
				}
				text3 = "";
				num6 = num4;
				while (num6 < 0)
				{
					num6 += 3;
				}
				num6 = num6 % 3 + 1;
				if (Math.Abs(num3 * Math.Pow(10.0, (double)num9)) > (double)num8)
				{
					num6++;
				}
				if (num6 > 3)
				{
					num6 -= 3;
					num7 *= Math.Pow(10.0, 3.0);
				}
				if (num7 >= 1E+12)
				{
					num5 = 12;
					text3 = "T";
				}
				else if (num7 >= 1E+09)
				{
					num5 = 9;
					text3 = "G";
				}
				else if (num7 >= 1E+06)
				{
					num5 = 6;
					text3 = "M";
				}
				else if (num7 >= 1000.0)
				{
					num5 = 3;
					text3 = "k";
				}
				else if (num7 >= 1.0)
				{
					num5 = 0;
					text3 = "";
				}
				else if (num7 >= 0.001)
				{
					num5 = -3;
					text3 = "m";
				}
				else if (num7 >= 1E-06)
				{
					num5 = -6;
					text3 = "µ";
				}
				else if (num7 >= 1E-09)
				{
					num5 = -9;
					text3 = "n";
				}
				else if (num7 >= 1E-12)
				{
					num5 = -12;
					text3 = "p";
				}
				else
				{
					num5 = 0;
				}
				switch (MathFuncCbox.SelectedIndex)
				{
				case 1:
					text2 = "dB";
					break;
				case 2:
					text2 = "dBm";
					break;
				case 5:
				case 6:
					text2 = "";
					break;
				}
			}
			else
			{
				switch (num)
				{
				case 1:
				case 2:
					if (num2 == 1)
					{
						num6 = 3;
						text3 = "m";
					}
					else if (num2 == 2)
					{
						num6 = 1;
						text3 = "";
					}
					else if (num2 == 3)
					{
						num6 = 2;
						text3 = "";
					}
					else if (num2 == 4)
					{
						num6 = 3;
						text3 = "";
					}
					else if (num2 == 5)
					{
						num6 = 4;
						text3 = "";
					}
					break;
				case 3:
				case 4:
					if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						if (num2 == 1)
						{
							num6 = 2;
							text3 = "m";
						}
						else if (num2 == 2)
						{
							num6 = 3;
							text3 = "m";
						}
						else if (num2 == 3)
						{
							num6 = 1;
							text3 = "";
						}
						else if (num2 == 4)
						{
							num6 = 2;
							text3 = "";
						}
					}
					else
					{
						if (num2 == 1)
						{
							num6 = 3;
							text3 = "µ";
						}
						else if (num2 == 2)
						{
							num6 = 1;
							text3 = "m";
						}
						else if (num2 == 3)
						{
							num6 = 2;
							text3 = "m";
						}
						else if (num2 == 4)
						{
							num6 = 3;
							text3 = "m";
						}
						else if (num2 == 5)
						{
							num6 = 1;
							text3 = "";
						}
						else if (num2 == 6)
						{
							num6 = 2;
							text3 = "";
						}
					}
					break;
				case 5:
				case 6:
					if (num2 == 1)
					{
						num6 = 3;
						text3 = "";
					}
					else if (num2 == 2)
					{
						num6 = 1;
						text3 = "k";
					}
					else if (num2 == 3)
					{
						num6 = 2;
						text3 = "k";
					}
					else if (num2 == 4)
					{
						num6 = 3;
						text3 = "k";
					}
					else if (num2 == 5)
					{
						num6 = 1;
						text3 = "M";
					}
					else if (num2 == 6)
					{
						if (GlobalSettings.MachineID == M_9041 || GlobalSettings.MachineID == M_9042)
						{
							num6 = 3;
						}
						else
						{
							num6 = 2;
						}
						text3 = "M";
					}
					else if (num2 == 7)
					{
						num6 = 3;
						text3 = "M";
					}
					break;
				case 7:
				{
					int num10;
					if (GlobalSettings.MachineID == M_8351)
					{
						num10 = 120000;
					}
					else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						num10 = 240000;
					}
					else
					{
						num10 = 510000;
					}
					if (num7 >= num10)
					{
						num6 = 1;
						text3 = "M";
					}
					else if (num7 >= num10 / 10)
					{
						num6 = 3;
						text3 = "k";
					}
					else if (num7 >= num10 / 100)
					{
						num6 = 2;
						text3 = "k";
					}
					else if (num7 >= num10 / 1000)
					{
						num6 = 1;
						text3 = "k";
					}
					else
					{
						num6 = 3;
						text3 = "";
					}
					break;
				}
				case 8:
				{
					double num11;
					if (GlobalSettings.MachineID == M_8351)
					{
						num11 = 1.2;
					}
					else if (GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						num11 = 2.4;
					}
					else
					{
						num11 = 5.1;
					}
					if (num7 < num11 * 100.0 * 1E-06)
					{
						num11 *= 1E-06;
						if (num7 < num11)
						{
							num6 = 1;
						}
						else if (num7 < num11 * 10.0)
						{
							num6 = 2;
						}
						else
						{
							num6 = 3;
						}
						text3 = "µ";
					}
					else if (num7 < num11 * 100.0 * 0.001)
					{
						num11 *= 0.001;
						if (num7 < num11)
						{
							num6 = 1;
						}
						else if (num7 < num11 * 10.0)
						{
							num6 = 2;
						}
						else
						{
							num6 = 3;
						}
						text3 = "m";
					}
					else
					{
						num6 = 1;
						text3 = "";
					}
					break;
				}
				case 9:
					num6 = 4;
					text3 = "";
					break;
				case 10:
					if (GlobalSettings.MachineID == M_8351 || GlobalSettings.MachineID == M_8352 || GlobalSettings.MachineID == M_9052)
					{
						num6 = 2;
					}
					else
					{
						num6 = 1;
					}
					text3 = "";
					break;
				case 11:
					num6 = 4;
					text3 = "";
					break;
				case 12:
					format = "0000";
					if (num2 == 1)
					{
						num6 = 2;
						text3 = "n";
					}
					else if (num2 == 2)
					{
						num6 = 3;
						text3 = "n";
					}
					else if (num2 == 3)
					{
						num6 = 1;
						text3 = "µ";
					}
					else if (num2 == 4)
					{
						num6 = 2;
						text3 = "µ";
					}
					else if (num2 == 5)
					{
						num6 = 3;
						text3 = "µ";
					}
					break;
				}
				num5 = GetStringUnit(text3);
			}
			if (num4 >= 30)
			{
				text = "OverLoad";
			}
			else
			{
				format = format.Insert(num6, ".");
				format = "{0:" + format + "}";
				num4 = num4 - num5;
				num3 *= Math.Pow(10.0, (double)num4);
				text = string.Format(format, num3);
				if (num3 >= 0.0)
				{
					text = "+" + text;
				}
			}
			if (type > 1)
			{
				Meas_Data_Buf[type] = text;
				Meas_Unit_Buf[type] = " " + text3;
			}
			else
			{
				Meas_Data_Buf[type] = text;
				Meas_Unit_Buf[type] = text3 + text2;
			}
		}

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

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			int num = 8;
			Rectangle rect = new Rectangle(1, 1, pictureBox1.Width - 2, 90);
			Rectangle rect2 = new Rectangle(1, 91, pictureBox1.Width - 2, 90);
			Rectangle rect3 = new Rectangle(pictureBox1.Width - 60, rect.Bottom - 20 - 5, 50, 20);
			Rectangle rect4 = new Rectangle(pictureBox1.Width - 60, rect2.Bottom - 20 - 5, 50, 20);
			Rectangle rect5 = new Rectangle(1, 181, pictureBox1.Width - 2, 20);
			Rectangle layoutRectangle = new Rectangle(6, 7, 30, 16);
			Rectangle layoutRectangle2 = new Rectangle(6, rect2.Y + 7, 30, 16);
			Rectangle rect6 = new Rectangle(1, pictureBox1.Height - 1 - 120, pictureBox1.Width - 2, 120);
			Rectangle statRect = new Rectangle(rect6.X + 20, rect6.Y + 15, pictureBox1.Width - (rect6.X + 20), 20);
			Rectangle layoutRectangle3 = default(Rectangle);
			StringFormat stringFormat = new StringFormat();
			stringFormat.Alignment = StringAlignment.Center;
			stringFormat.LineAlignment = StringAlignment.Center;
			Graphics graphics = e.Graphics;
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Pen pen = new Pen(Color.Orange, 1f);
			Font font = new Font("Arial", 9f);
			graphics.DrawPath(pen, GetRectPath(rect.X, rect.Y, rect.Width, rect.Height, num));
			graphics.DrawPath(pen, GetRectPath(rect2.X, rect2.Y, rect2.Width, rect2.Height, num));
			graphics.DrawPath(pen, GetRectPath(rect5.X, rect5.Y, rect5.Width, rect5.Height, num - 3));
			graphics.DrawPath(pen, GetRectPath(rect6.X, rect6.Y, rect6.Width, rect6.Height, num));
			pen.Color = Color.Black;
			int radius = 3;
			graphics.DrawPath(pen, GetRectPath(layoutRectangle.X, layoutRectangle.Y, layoutRectangle.Width, layoutRectangle.Height, radius));
			graphics.DrawString("1ST", font, Brushes.Black, layoutRectangle, stringFormat);
			layoutRectangle.X += layoutRectangle.Width + 3;
			layoutRectangle.Width = 80;
			string text;
			if (FuncCbox1.Text.Equals("None"))
			{
				text = "Off";
			}
			else
			{
				text = FuncCbox1.Text;
			}
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(text, font, Brushes.Black, layoutRectangle, stringFormat);
			stringFormat.Alignment = StringAlignment.Center;
			graphics.DrawPath(pen, GetRectPath(layoutRectangle2.X, layoutRectangle2.Y, layoutRectangle2.Width, layoutRectangle2.Height, radius));
			graphics.DrawString("2ND", font, Brushes.Black, layoutRectangle2, stringFormat);
			layoutRectangle2.X += layoutRectangle2.Width + 3;
			layoutRectangle2.Width = 80;
			text = FuncCbox2.Text;
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(text, font, Brushes.Black, layoutRectangle2, stringFormat);
			font = new Font("Droid Sans Mono Slashed", 25f);
			stringFormat.Alignment = StringAlignment.Center;
			graphics.DrawString(Meas_Data_Buf[0], font, Brushes.Black, rect, stringFormat);
			font = new Font("Arial", 11f);
			stringFormat.Alignment = StringAlignment.Near;
			graphics.DrawString(Meas_Unit_Buf[0], font, Brushes.Black, rect3, stringFormat);
			if (FuncCbox2.SelectedIndex > 0)
			{
				font = new Font("Droid Sans Mono Slashed", 25f);
				stringFormat.Alignment = StringAlignment.Center;
				graphics.DrawString(Meas_Data_Buf[1], font, Brushes.Black, rect2, stringFormat);
				font = new Font("Arial", 11f);
				stringFormat.Alignment = StringAlignment.Near;
				graphics.DrawString(Meas_Unit_Buf[1], font, Brushes.Black, rect4, stringFormat);
			}
			font = new Font("Arial", 9f);
			stringFormat.Alignment = StringAlignment.Center;
			layoutRectangle3 = rect5;
			layoutRectangle3.Width = 70;
			graphics.DrawString("LogCount:", font, Brushes.Black, layoutRectangle3, stringFormat);
			layoutRectangle3.X += layoutRectangle3.Width;
			layoutRectangle3.Width = pictureBox1.Width - 1 - layoutRectangle3.X;
			graphics.DrawString(LogDataTotalCount.ToString(), font, Brushes.Black, layoutRectangle3, stringFormat);
			if (FuncCbox2.SelectedIndex == 0 && checkBox1.Checked)
			{
				font = new Font("Droid Sans Mono Slashed", 12f);
				stringFormat.Alignment = StringAlignment.Near;
				layoutRectangle3 = statRect;
				graphics.DrawString("Minimum: " + Meas_Data_Buf[2] + Meas_Unit_Buf[2], font, Brushes.Black, layoutRectangle3, stringFormat);
				layoutRectangle3.Y += 25;
				graphics.DrawString("Maximum: " + Meas_Data_Buf[3] + Meas_Unit_Buf[3], font, Brushes.Black, layoutRectangle3, stringFormat);
				layoutRectangle3.Y += 25;
				graphics.DrawString("Average: " + Meas_Data_Buf[4] + Meas_Unit_Buf[4], font, Brushes.Black, layoutRectangle3, stringFormat);
				layoutRectangle3.Y += 25;
				graphics.DrawString("Count  : " + LogDataTotalCount.ToString(), font, Brushes.Black, layoutRectangle3, stringFormat);
			}
		}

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
				MessageBox.Show("Unable to convert", "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				text = tempdata;
			}
			return text;
		}

		private void MathLoText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				RefChangeFlag = true;
				MathLoText.Text = TextValueJudge(MathLoText.Text, textTemp, 0);
				if (MathFuncCbox.Text.Equals("Compare") && double.Parse(MathLoText.Text) >= double.Parse(MathHiText.Text))
				{
					MessageBox.Show("LowScale must be less than HighScale", "Error", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					MathLoText.Text = textTemp;
					RefChangeFlag = false;
				}
			}
		}

		private void MathLoText_Enter(object sender, EventArgs e)
		{
			textTemp = MathLoText.Text;
		}

		private void MathLoText_Leave(object sender, EventArgs e)
		{
			MathLoText.Text = TextValueJudge(MathLoText.Text, textTemp, 0);
		}
	}
}

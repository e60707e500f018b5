/*
 * Event arguments that carry one object value, which handlers may replace; the second type adds a
 * string key beside it.
 */
using System;

namespace TorsaRen.CtlExtend.DataEdit
{
	public class ValueEventArgs : EventArgs
	{
		public ValueEventArgs(object value)
		{
			fValue = value ;
		}

		object fValue;
		public object Value
		{
			get{return fValue;}
			set{fValue = value;}
		}
	}

	public class KeyStrEventArgs : EventArgs
	{
		/// <summary>
		/// KeyStr stays null until assigned.
		/// </summary>
		public KeyStrEventArgs(object value)
		{
			fValue = value;
		}

		object fValue;
		public object Value
		{
			get{return fValue;}
			set{fValue = value;}
		}
		string fKeyStr;
		public string KeyStr
		{
			get{return fKeyStr;}
			set{fKeyStr = value;}
		}
	}

}

/*
 * Maps one row of the main.USERDEVICES table onto an object for LINQ to SQL, with one property per
 * column. Every property setter follows the same order: it compares the new value with the stored
 * one and, only when they differ, raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property's name. Change tracking depends on that order.
 */
namespace ElroLio.Toolbox.Core.ExternalData
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="main.USERDEVICES")]
	public class UserDevices : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging raise, so a changing listener learns
		/// only that the object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs("");
		
		private global::System.Nullable<System.DateTime> _dateOfLastUpdate;
		
		private int _deviceID;
		
		private global::System.Nullable<int> _idx;
		
		private global::System.Nullable<long> _lastPermissionSet;
		
		private string _username;

		public UserDevices()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dateOfLastUpdate", Name="DateOfLastUpdate", AutoSync=AutoSync.Never, DbType="DATETIME")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<System.DateTime> DateOfLastUpdate
		{
			get
			{
				return this._dateOfLastUpdate;
			}
			set
			{
				// Assigning an equal value raises neither event; two nulls compare equal, so
				// setting null over null is silent.
				if ((this._dateOfLastUpdate != value))
				{
					// PropertyChanging fires before the field is overwritten so a listener can
					// still read the old value; swapping these steps would hide it.
					this.SendPropertyChanging();
					this._dateOfLastUpdate = value;
					this.SendPropertyChanged("DateOfLastUpdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_deviceID", Name="DeviceID", AutoSync=AutoSync.Never, DbType="INTEGER", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public int DeviceID
		{
			get
			{
				return this._deviceID;
			}
			set
			{
				if ((this._deviceID != value))
				{
					this.SendPropertyChanging();
					this._deviceID = value;
					this.SendPropertyChanged("DeviceID");
				}
			}
		}
		
		/// <summary>
		/// IDX is the database-generated primary key, and nullable so an unsaved row can lack one;
		/// AutoSync.Never means the generated value is not read back automatically on insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_idx", Name="IDX", AutoSync=AutoSync.Never, DbType="INTEGER", IsPrimaryKey=true, IsDbGenerated=true)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<int> IDX
		{
			get
			{
				return this._idx;
			}
			set
			{
				if ((this._idx != value))
				{
					this.SendPropertyChanging();
					this._idx = value;
					this.SendPropertyChanged("IDX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastPermissionSet", Name="LastPermissionSet", AutoSync=AutoSync.Never, DbType="BIGINT")]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public global::System.Nullable<long> LastPermissionSet
		{
			get
			{
				return this._lastPermissionSet;
			}
			set
			{
				if ((this._lastPermissionSet != value))
				{
					this.SendPropertyChanging();
					this._lastPermissionSet = value;
					this.SendPropertyChanged("LastPermissionSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_username", Name="Username", AutoSync=AutoSync.Never, DbType="VARCHAR(30)", CanBeNull=false)]
		[global::System.Diagnostics.DebuggerNonUserCode()]
		public string Username
		{
			get
			{
				return this._username;
			}
			set
			{
				// String inequality here is an ordinal value comparison, so a case-only change
				// such as "bob" to "Bob" counts as a change and notifies.
				if ((this._username != value))
				{
					this.SendPropertyChanging();
					this._username = value;
					this.SendPropertyChanged("Username");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the changing event, each raise builds fresh arguments carrying the
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

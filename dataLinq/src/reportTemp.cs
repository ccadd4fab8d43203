/*
 * Maps one row of dbo.reportTemp for LINQ to SQL, keyed by employeeId. The key is not generated by
 * the database, so the caller supplies it, and a second insert for the same employee clashes on
 * the primary key. The setters raise PropertyChanging and PropertyChanged only when the value
 * actually differs.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.reportTemp: one draft report per employee.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportTemp")]
	public partial class reportTemp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _employeeId;
		
		private string _title;
		
		private string _details;
		
		public reportTemp()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int employeeId
		{
			get
			{
				return this._employeeId;
			}
			set
			{
				if ((this._employeeId != value))
				{
					this.SendPropertyChanging();
					this._employeeId = value;
					this.SendPropertyChanged("employeeId");
				}
			}
		}
		
		/// <summary>
		/// title is nullable, and its 100-character limit is enforced only by the database on
		/// submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(100)")]
		public string title
		{
			get
			{
				return this._title;
			}
			set
			{
				if ((this._title != value))
				{
					this.SendPropertyChanging();
					this._title = value;
					this.SendPropertyChanged("title");
				}
			}
		}
		
		/// <summary>
		/// NText columns cannot be compared in a SQL WHERE clause, so UpdateCheck.Never leaves
		/// details out of LINQ to SQL's optimistic concurrency check. An update whose only conflict
		/// is another session's change to details is not detected, and the later write wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_details", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string details
		{
			get
			{
				return this._details;
			}
			set
			{
				if ((this._details != value))
				{
					this.SendPropertyChanging();
					this._details = value;
					this.SendPropertyChanged("details");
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

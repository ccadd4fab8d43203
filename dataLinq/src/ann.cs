/*
 * Maps one row of dbo.ann for LINQ to SQL: the Table attribute names the table, and each Column
 * attribute ties a property to its backing field and column type. A setter does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name, so a change tracker can snapshot the old state before
 * the write. The key reportdetailsId is not database-generated, so the caller must set it before
 * an insert, and two rows with the same value clash on the primary key.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.ann: the announcement of one report, keyed by its report details id; readers holds
	/// the reading department ids as ",id,id,".
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ann")]
	public partial class ann : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event, so
		/// no allocation is made per change. Listeners therefore learn only that something is about
		/// to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _reportdetailsId;
		
		private int _companyId;
		
		private string _readers;
		
		/// <summary>
		/// Both dates are NOT NULL value types, so a row built without setting them carries
		/// DateTime.MinValue. That value lies below the range of SQL Server's datetime type, which
		/// starts in 1753, and such an insert is rejected.
		/// </summary>
		private System.DateTime _startDate;
		
		private System.DateTime _endDate;
		
		public ann()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportdetailsId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int reportdetailsId
		{
			get
			{
				return this._reportdetailsId;
			}
			set
			{
				if ((this._reportdetailsId != value))
				{
					this.SendPropertyChanging();
					this._reportdetailsId = value;
					this.SendPropertyChanged("reportdetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyId", DbType="Int NOT NULL")]
		public int companyId
		{
			get
			{
				return this._companyId;
			}
			set
			{
				if ((this._companyId != value))
				{
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
				}
			}
		}
		
		/// <summary>
		/// readers is the only nullable column here. The NVarChar(300) size is mapping metadata
		/// only: the setter accepts a string of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_readers", DbType="NVarChar(300)")]
		public string readers
		{
			get
			{
				return this._readers;
			}
			set
			{
				if ((this._readers != value))
				{
					this.SendPropertyChanging();
					this._readers = value;
					this.SendPropertyChanged("readers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_startDate", DbType="DateTime NOT NULL")]
		public System.DateTime startDate
		{
			get
			{
				return this._startDate;
			}
			set
			{
				if ((this._startDate != value))
				{
					this.SendPropertyChanging();
					this._startDate = value;
					this.SendPropertyChanged("startDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_endDate", DbType="DateTime NOT NULL")]
		public System.DateTime endDate
		{
			get
			{
				return this._endDate;
			}
			set
			{
				if ((this._endDate != value))
				{
					this.SendPropertyChanging();
					this._endDate = value;
					this.SendPropertyChanged("endDate");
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

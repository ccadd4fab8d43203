/*
 * Maps one row of dbo.templet for LINQ to SQL. templetId is database-generated and copied back
 * after insert, and companyId is a plain int with no association, so nothing here checks that the
 * company exists. Each setter raises PropertyChanging before storing and PropertyChanged after,
 * but only when the new value differs from the old one.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.templet: a company's report template, ordered by xv.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.templet")]
	public partial class templet : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _templetId;
		
		private int _companyId;
		
		/// <summary>
		/// code is the only nullable column, and its 50-character limit is checked only by the
		/// database when changes are submitted.
		/// </summary>
		private string _code;
		
		private int _xv;
		
		public templet()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templetId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int templetId
		{
			get
			{
				return this._templetId;
			}
			set
			{
				if ((this._templetId != value))
				{
					this.SendPropertyChanging();
					this._templetId = value;
					this.SendPropertyChanged("templetId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="NVarChar(50)")]
		public string code
		{
			get
			{
				return this._code;
			}
			set
			{
				if ((this._code != value))
				{
					this.SendPropertyChanging();
					this._code = value;
					this.SendPropertyChanged("code");
				}
			}
		}
		
		/// <summary>
		/// xv is a NOT NULL int that defaults to 0 when never set. New templates therefore share
		/// the value 0 unless a caller assigns one, and the mapping does not enforce unique values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xv", DbType="Int NOT NULL")]
		public int xv
		{
			get
			{
				return this._xv;
			}
			set
			{
				if ((this._xv != value))
				{
					this.SendPropertyChanging();
					this._xv = value;
					this.SendPropertyChanged("xv");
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

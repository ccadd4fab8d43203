/*
 * Maps one row of dbo.mess for LINQ to SQL, with change notification raised by every setter around
 * the field write. The key messId is marked IsDbGenerated, so it is left out of inserts.
 * AutoSync.OnInsert reads the value the database assigned back into the object after
 * SubmitChanges, so callers need not set a key on a new message. The text columns are nullable,
 * while the int and date columns are NOT NULL value types that default to 0 and DateTime.MinValue
 * when a caller leaves them unset.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.mess: one message in a reader's inbox, about the report named by reportId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.mess")]
	public partial class mess : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One cached empty-name args object is shared by every instance, so PropertyChanging never
		/// says which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _messId;
		
		/// <summary>
		/// reader holds a single id, so a message meant for several readers needs one row per
		/// reader.
		/// </summary>
		private int _reader;
		
		private string _senderName;
		
		private string _title;
		
		private string _tag;
		
		/// <summary>
		/// isNew, hasReply and hasFile are plain NOT NULL ints, not bits, so any int value is
		/// stored as given. The setters do not limit them to 0 and 1.
		/// </summary>
		private int _isNew;
		
		private int _reportId;
		
		private System.DateTime _tdate;
		
		private int _hasReply;
		
		private int _hasFile;
		
		public mess()
		{
		}
		
		/// <summary>
		/// Setting messId on a new object has no effect on the insert, because the column is
		/// generated. The value is overwritten when AutoSync copies the database's key back after
		/// the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_messId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int messId
		{
			get
			{
				return this._messId;
			}
			set
			{
				if ((this._messId != value))
				{
					this.SendPropertyChanging();
					this._messId = value;
					this.SendPropertyChanged("messId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reader", DbType="Int NOT NULL")]
		public int reader
		{
			get
			{
				return this._reader;
			}
			set
			{
				if ((this._reader != value))
				{
					this.SendPropertyChanging();
					this._reader = value;
					this.SendPropertyChanged("reader");
				}
			}
		}
		
		/// <summary>
		/// The NVarChar lengths (20 for senderName and tag, 50 for title) are not checked by the
		/// setters. A longer value is only stopped by the database when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_senderName", DbType="NVarChar(20)")]
		public string senderName
		{
			get
			{
				return this._senderName;
			}
			set
			{
				if ((this._senderName != value))
				{
					this.SendPropertyChanging();
					this._senderName = value;
					this.SendPropertyChanged("senderName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tag", DbType="NVarChar(20)")]
		public string tag
		{
			get
			{
				return this._tag;
			}
			set
			{
				if ((this._tag != value))
				{
					this.SendPropertyChanging();
					this._tag = value;
					this.SendPropertyChanged("tag");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isNew", DbType="Int NOT NULL")]
		public int isNew
		{
			get
			{
				return this._isNew;
			}
			set
			{
				if ((this._isNew != value))
				{
					this.SendPropertyChanging();
					this._isNew = value;
					this.SendPropertyChanged("isNew");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportId", DbType="Int NOT NULL")]
		public int reportId
		{
			get
			{
				return this._reportId;
			}
			set
			{
				if ((this._reportId != value))
				{
					this.SendPropertyChanging();
					this._reportId = value;
					this.SendPropertyChanged("reportId");
				}
			}
		}
		
		/// <summary>
		/// tdate is NOT NULL with no database default in the mapping, so a message inserted without
		/// it carries DateTime.MinValue. That value is outside SQL Server's datetime range and the
		/// insert fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tdate", DbType="DateTime NOT NULL")]
		public System.DateTime tdate
		{
			get
			{
				return this._tdate;
			}
			set
			{
				if ((this._tdate != value))
				{
					this.SendPropertyChanging();
					this._tdate = value;
					this.SendPropertyChanged("tdate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasReply", DbType="Int NOT NULL")]
		public int hasReply
		{
			get
			{
				return this._hasReply;
			}
			set
			{
				if ((this._hasReply != value))
				{
					this.SendPropertyChanging();
					this._hasReply = value;
					this.SendPropertyChanged("hasReply");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasFile", DbType="Int NOT NULL")]
		public int hasFile
		{
			get
			{
				return this._hasFile;
			}
			set
			{
				if ((this._hasFile != value))
				{
					this.SendPropertyChanging();
					this._hasFile = value;
					this.SendPropertyChanged("hasFile");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method is protected virtual, so a subclass can change how the notifications are
		/// raised. Each generated setter calls it just before the field write and calls
		/// SendPropertyChanged just after.
		/// </summary>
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

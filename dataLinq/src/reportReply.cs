/*
 * Maps a dbo.reportReply row holding one reply text together with an employee id and a
 * reportDetails id. Unlike the other mapped classes, it declares no associations, so employeeId
 * and reportDetailsId are plain numbers. Setting them loads nothing and keeps no reference in
 * step. Setters follow the usual order: hook, PropertyChanging, store, PropertyChanged, hook.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportReply")]
	public partial class reportReply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key filled by the database on insert and read back through AutoSync.OnInsert;
		/// it is 0 on a new object.
		/// </summary>
		private int _replyId;
		
		private int _employeeId;
		
		/// <summary>
		/// No association is mapped for this column, so nothing in this class stops a value that
		/// names no reportDetails row.
		/// </summary>
		private int _reportDetailsId;
		
		private string _reply;

		public reportReply()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_replyId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int replyId
		{
			get
			{
				return this._replyId;
			}
			set
			{
				if ((this._replyId != value))
				{
					this.OnreplyIdChanging(value);
					this.SendPropertyChanging();
					this._replyId = value;
					this.SendPropertyChanged("replyId");
					this.OnreplyIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeId", DbType="Int NOT NULL")]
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
					this.OnemployeeIdChanging(value);
					this.SendPropertyChanging();
					this._employeeId = value;
					this.SendPropertyChanged("employeeId");
					this.OnemployeeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDetailsId", DbType="Int NOT NULL")]
		public int reportDetailsId
		{
			get
			{
				return this._reportDetailsId;
			}
			set
			{
				if ((this._reportDetailsId != value))
				{
					this.OnreportDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._reportDetailsId = value;
					this.SendPropertyChanged("reportDetailsId");
					this.OnreportDetailsIdChanged();
				}
			}
		}
		
		/// <summary>
		/// NText column excluded from the concurrency check made when the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reply", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string reply
		{
			get
			{
				return this._reply;
			}
			set
			{
				if ((this._reply != value))
				{
					this.OnreplyChanging(value);
					this.SendPropertyChanging();
					this._reply = value;
					this.SendPropertyChanged("reply");
					this.OnreplyChanged();
				}
			}
		}


		
		#region Changing and Changed Handlers
		
		/// <summary>
		/// Optional partial hooks; any call without an implementation is dropped.
		/// </summary>
		partial void OnCreated();
		
		partial void OnreplyIdChanging(int value);
		partial void OnreplyIdChanged();
		
		partial void OnemployeeIdChanging(int value);
		partial void OnemployeeIdChanged();
		
		partial void OnreportDetailsIdChanging(int value);
		partial void OnreportDetailsIdChanged();
		
		partial void OnreplyChanging(string value);
		partial void OnreplyChanged();
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name argument and does nothing when no listener is attached.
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

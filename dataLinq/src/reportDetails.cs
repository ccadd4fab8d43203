/*
 * Maps one row of the dbo.reportDetails table to an object that LINQ to SQL can query, track and
 * save. Every column setter follows one order: skip if the value is unchanged, call its Changing
 * hook, raise PropertyChanging, store the field, raise PropertyChanged with the property name,
 * then call its Changed hook. The row is also the parent side of two one-to-many links, report and
 * reportBak. Each link is kept in an EntitySet whose attach and detach callbacks set or clear the
 * back-reference on each child as it enters or leaves the set.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportDetails")]
	public partial class reportDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and every setter. PropertyChanging is raised with this one
		/// argument object, whose property name is empty, so listeners learn that the row is about
		/// to change but not which column. Reusing it avoids a new allocation on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. It is 0 on a new object unless set, and after the row is inserted
		/// AutoSync.OnInsert copies the database-assigned value back into it.
		/// </summary>
		private int _reportDetailsId;
		
		private string _title;
		
		private System.DateTime _reportDate1;
		
		private System.DateTime _reportDate2;
		
		/// <summary>
		/// Nullable, unlike reportDate1 and reportDate2, because its column allows NULL.
		/// </summary>
		private System.Nullable<System.DateTime> _tdate;
		
		private string _keywords;
		
		private string _details;
		
		/// <summary>
		/// Stored as nullable ints rather than bools. The shown code puts no range on them, so any
		/// int or null is accepted.
		/// </summary>
		private System.Nullable<int> _hasFiles;
		
		private System.Nullable<int> _hasReply;
		
		private System.Nullable<int> _employeeId;
		
		/// <summary>
		/// companyId and docType map NOT NULL columns, so they are plain ints and hold 0 on a new
		/// object until set.
		/// </summary>
		private int _companyId;
		
		private int _docType;
		
		private string _readers;
		
		private string _readersCname;
		
		private string _writerCname;
		
		private string _reply;
		
		private string _color;
		
		private string _fileSavName;
		
		private string _fileTrueName;
		
		private string _dreaders;
		
		private string _dreadersCname;

		/// <summary>
		/// Children whose reportDetailsId column points at this row. The set is created once in the
		/// constructor and never replaced, because the property setter only reassigns its contents.
		/// </summary>
		private System.Data.Linq.EntitySet<report> _report;

		/// <summary>
		/// Children linked through their detailsId column rather than a column named like this
		/// row's key.
		/// </summary>
		private System.Data.Linq.EntitySet<reportBak> _reportBak;

		public reportDetails()
		{
			// Each set receives its attach and detach callbacks before OnCreated runs. An
			// OnCreated implementation can therefore already add children and have their
			// back-references set.
			this._report = new System.Data.Linq.EntitySet<report>(new System.Action<report>(this.attach_report), new System.Action<report>(this.detach_report));
			this._reportBak = new System.Data.Linq.EntitySet<reportBak>(new System.Action<reportBak>(this.attach_reportBak), new System.Action<reportBak>(this.detach_reportBak));
			// Partial hook; if no other part of the class implements it, the language drops the
			// call entirely.
			OnCreated();
		}
		
		/// <summary>
		/// The database fills this column on insert. A value set by hand on a new object is not
		/// what decides the stored key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDetailsId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int reportDetailsId
		{
			get
			{
				return this._reportDetailsId;
			}
			set
			{
				// The equality test means assigning the current value again raises no events and
				// calls no hooks, so the object is not marked as changed by a no-op.
				if ((this._reportDetailsId != value))
				{
					// Runs before any event. An implementation that throws here stops the change
					// with the field and the listeners untouched.
					this.OnreportDetailsIdChanging(value);
					// Raised before the field is written so a listener, such as a change tracker,
					// can still read and keep the old value.
					this.SendPropertyChanging();
					this._reportDetailsId = value;
					// Raised after the write and carries the property name, so listeners that
					// re-read the property see the new value.
					this.SendPropertyChanged("reportDetailsId");
					this.OnreportDetailsIdChanged();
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
				// String != compares by value, so assigning an equal but distinct string triggers
				// nothing. Null and the empty string count as different values.
				if ((this._title != value))
				{
					this.OntitleChanging(value);
					this.SendPropertyChanging();
					this._title = value;
					this.SendPropertyChanged("title");
					this.OntitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDate1", DbType="DateTime NOT NULL")]
		public System.DateTime reportDate1
		{
			get
			{
				return this._reportDate1;
			}
			set
			{
				if ((this._reportDate1 != value))
				{
					this.OnreportDate1Changing(value);
					this.SendPropertyChanging();
					this._reportDate1 = value;
					this.SendPropertyChanged("reportDate1");
					this.OnreportDate1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDate2", DbType="DateTime NOT NULL")]
		public System.DateTime reportDate2
		{
			get
			{
				return this._reportDate2;
			}
			set
			{
				if ((this._reportDate2 != value))
				{
					this.OnreportDate2Changing(value);
					this.SendPropertyChanging();
					this._reportDate2 = value;
					this.SendPropertyChanged("reportDate2");
					this.OnreportDate2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> tdate
		{
			get
			{
				return this._tdate;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal and is skipped,
				// while null against a date counts as a change.
				if ((this._tdate != value))
				{
					this.OntdateChanging(value);
					this.SendPropertyChanging();
					this._tdate = value;
					this.SendPropertyChanged("tdate");
					this.OntdateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keywords", DbType="NVarChar(20)")]
		public string keywords
		{
			get
			{
				return this._keywords;
			}
			set
			{
				if ((this._keywords != value))
				{
					this.OnkeywordsChanging(value);
					this.SendPropertyChanging();
					this._keywords = value;
					this.SendPropertyChanged("keywords");
					this.OnkeywordsChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this NText column out of the optimistic concurrency comparison
		/// made on update. Only the other checked columns decide whether an update conflicts.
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
					this.OndetailsChanging(value);
					this.SendPropertyChanging();
					this._details = value;
					this.SendPropertyChanged("details");
					this.OndetailsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasFiles", DbType="Int")]
		public System.Nullable<int> hasFiles
		{
			get
			{
				return this._hasFiles;
			}
			set
			{
				if ((this._hasFiles != value))
				{
					this.OnhasFilesChanging(value);
					this.SendPropertyChanging();
					this._hasFiles = value;
					this.SendPropertyChanged("hasFiles");
					this.OnhasFilesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasReply", DbType="Int")]
		public System.Nullable<int> hasReply
		{
			get
			{
				return this._hasReply;
			}
			set
			{
				if ((this._hasReply != value))
				{
					this.OnhasReplyChanging(value);
					this.SendPropertyChanging();
					this._hasReply = value;
					this.SendPropertyChanged("hasReply");
					this.OnhasReplyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeId", DbType="Int")]
		public System.Nullable<int> employeeId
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
					this.OncompanyIdChanging(value);
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
					this.OncompanyIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_docType", DbType="Int NOT NULL")]
		public int docType
		{
			get
			{
				return this._docType;
			}
			set
			{
				if ((this._docType != value))
				{
					this.OndocTypeChanging(value);
					this.SendPropertyChanging();
					this._docType = value;
					this.SendPropertyChanged("docType");
					this.OndocTypeChanged();
				}
			}
		}
		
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
					this.OnreadersChanging(value);
					this.SendPropertyChanging();
					this._readers = value;
					this.SendPropertyChanged("readers");
					this.OnreadersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_readersCname", DbType="NVarChar(500)")]
		public string readersCname
		{
			get
			{
				return this._readersCname;
			}
			set
			{
				if ((this._readersCname != value))
				{
					this.OnreadersCnameChanging(value);
					this.SendPropertyChanging();
					this._readersCname = value;
					this.SendPropertyChanged("readersCname");
					this.OnreadersCnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_writerCname", DbType="NVarChar(20)")]
		public string writerCname
		{
			get
			{
				return this._writerCname;
			}
			set
			{
				if ((this._writerCname != value))
				{
					this.OnwriterCnameChanging(value);
					this.SendPropertyChanging();
					this._writerCname = value;
					this.SendPropertyChanged("writerCname");
					this.OnwriterCnameChanged();
				}
			}
		}
		
		/// <summary>
		/// Like details, this NText column is excluded from the update concurrency check.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="NVarChar(20)")]
		public string color
		{
			get
			{
				return this._color;
			}
			set
			{
				if ((this._color != value))
				{
					this.OncolorChanging(value);
					this.SendPropertyChanging();
					this._color = value;
					this.SendPropertyChanged("color");
					this.OncolorChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileSavName", DbType="NVarChar(500)")]
		public string fileSavName
		{
			get
			{
				return this._fileSavName;
			}
			set
			{
				if ((this._fileSavName != value))
				{
					this.OnfileSavNameChanging(value);
					this.SendPropertyChanging();
					this._fileSavName = value;
					this.SendPropertyChanged("fileSavName");
					this.OnfileSavNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileTrueName", DbType="NVarChar(500)")]
		public string fileTrueName
		{
			get
			{
				return this._fileTrueName;
			}
			set
			{
				if ((this._fileTrueName != value))
				{
					this.OnfileTrueNameChanging(value);
					this.SendPropertyChanging();
					this._fileTrueName = value;
					this.SendPropertyChanged("fileTrueName");
					this.OnfileTrueNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dreaders", DbType="NVarChar(300)")]
		public string dreaders
		{
			get
			{
				return this._dreaders;
			}
			set
			{
				if ((this._dreaders != value))
				{
					this.OndreadersChanging(value);
					this.SendPropertyChanging();
					this._dreaders = value;
					this.SendPropertyChanged("dreaders");
					this.OndreadersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dreadersCname", DbType="NVarChar(500)")]
		public string dreadersCname
		{
			get
			{
				return this._dreadersCname;
			}
			set
			{
				if ((this._dreadersCname != value))
				{
					this.OndreadersCnameChanging(value);
					this.SendPropertyChanging();
					this._dreadersCname = value;
					this.SendPropertyChanged("dreadersCname");
					this.OndreadersCnameChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link to the report rows whose reportDetailsId equals this row's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reportDetails_report", Storage="_report", OtherKey="reportDetailsId")]
		public EntitySet<report> report
		{
			get
			{
				return this._report;
			}
			set
			{
				// Assign replaces the items of the existing set with those of value instead of
				// swapping the collection object. As a result, the attach and detach callbacks run
				// for each item added or removed.
				this._report.Assign(value);
			}
		}
		
		/// <summary>
		/// Links to reportBak rows through their detailsId column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reportDetails_reportBak", Storage="_reportBak", OtherKey="detailsId")]
		public EntitySet<reportBak> reportBak
		{
			get
			{
				return this._reportBak;
			}
			set
			{
				this._reportBak.Assign(value);
			}
		}

		
		#region Changing and Changed Handlers
		
		/// <summary>
		/// Partial hooks that another part of this class may implement to validate or react around
		/// each column change. Any left unimplemented cost nothing, because their calls are
		/// dropped.
		/// </summary>
		partial void OnCreated();
		
		partial void OnreportDetailsIdChanging(int value);
		partial void OnreportDetailsIdChanged();
		
		partial void OntitleChanging(string value);
		partial void OntitleChanged();
		
		partial void OnreportDate1Changing(System.DateTime value);
		partial void OnreportDate1Changed();
		
		partial void OnreportDate2Changing(System.DateTime value);
		partial void OnreportDate2Changed();
		
		partial void OntdateChanging(System.Nullable<System.DateTime> value);
		partial void OntdateChanged();
		
		partial void OnkeywordsChanging(string value);
		partial void OnkeywordsChanged();
		
		partial void OndetailsChanging(string value);
		partial void OndetailsChanged();
		
		partial void OnhasFilesChanging(System.Nullable<int> value);
		partial void OnhasFilesChanged();
		
		partial void OnhasReplyChanging(System.Nullable<int> value);
		partial void OnhasReplyChanged();
		
		partial void OnemployeeIdChanging(System.Nullable<int> value);
		partial void OnemployeeIdChanged();
		
		partial void OncompanyIdChanging(int value);
		partial void OncompanyIdChanged();
		
		partial void OndocTypeChanging(int value);
		partial void OndocTypeChanged();
		
		partial void OnreadersChanging(string value);
		partial void OnreadersChanged();
		
		partial void OnreadersCnameChanging(string value);
		partial void OnreadersCnameChanged();
		
		partial void OnwriterCnameChanging(string value);
		partial void OnwriterCnameChanged();
		
		partial void OnreplyChanging(string value);
		partial void OnreplyChanged();
		
		partial void OncolorChanging(string value);
		partial void OncolorChanged();
		
		partial void OnfileSavNameChanging(string value);
		partial void OnfileSavNameChanged();
		
		partial void OnfileTrueNameChanging(string value);
		partial void OnfileTrueNameChanged();
		
		partial void OndreadersChanging(string value);
		partial void OndreadersChanged();
		
		partial void OndreadersCnameChanging(string value);
		partial void OndreadersCnameChanged();
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual, so a subclass can change how the event is raised. With no subscriber,
		/// nothing happens; otherwise the shared empty-name argument is passed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is made on each call because each one carries the name of the
		/// changed property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Called by _report when an entity is added. It raises PropertyChanging on this parent
		/// first, then points the child's reportDetails at this row so both sides agree.
		/// </summary>
		private void attach_report(report entity)
		{
			this.SendPropertyChanging();
			entity.reportDetails = this;
		}
		
		/// <summary>
		/// Called when an entity leaves _report; it clears the child's back-reference so the child
		/// no longer names this row.
		/// </summary>
		private void detach_report(report entity)
		{
			this.SendPropertyChanging();
			entity.reportDetails = null;
		}

		/// <summary>
		/// Same pattern as attach_report, for entities added to _reportBak.
		/// </summary>
		private void attach_reportBak(reportBak entity)
		{
			this.SendPropertyChanging();
			entity.reportDetails = this;
		}
		
		/// <summary>
		/// Same pattern as detach_report, for entities removed from _reportBak.
		/// </summary>
		private void detach_reportBak(reportBak entity)
		{
			this.SendPropertyChanging();
			entity.reportDetails = null;
		}
	}
}

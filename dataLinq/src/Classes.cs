/*
 * Maps six LINQ to SQL entity classes onto dbo tables, each property bound by ColumnAttribute to a
 * column and to a private backing field. LINQ to SQL fills those backing fields directly when it
 * reads rows, so setters run only for changes made in code. Every column setter returns early on
 * an equal value, raises PropertyChanging before the write and PropertyChanged after it, which
 * lets a DataContext track edits for SubmitChanges. Classes holding an EntityRef keep their
 * foreign-key id field and the referenced entity in step. Their association setters also update
 * the other entity's collection or back-reference, so both ends agree in memory before anything is
 * saved.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// Row of dbo.keywords: a database-generated integer key and one text column of at most 20
	/// characters, stored in the column named keyWords and exposed as keyWords1.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.keywords")]
	public class keywords : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Backing field that LINQ to SQL writes straight through the Storage setting, so loading a
		/// row raises no change events here.
		/// </summary>
		private int _keyWordsId;
		
		private string _keyWords1;
		
    /// <summary>
    /// One shared instance serves every PropertyChanging raise of this class, so no allocation
    /// happens per change. It names no particular property, so handlers learn only that some value
    /// on this entity is about to change.
    /// </summary>
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public keywords()
    	{
    	}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means SQL Server assigns the IDENTITY value on
		/// insert and LINQ to SQL reads it back into _keyWordsId afterwards. A value set here
		/// before insert is not the one that gets stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyWordsId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int keyWordsId
		{
			get
			{
				return this._keyWordsId;
			}
			set
			{
				// An equal value returns early, so no events fire and the change tracker records
				// no edit; setting 3 over an existing 3 does nothing.
				if ((this._keyWordsId != value))
				{
          			// Raised before the write so that a subscribed DataContext can capture the
          			// original state while it still exists.
          			this.SendPropertyChanging();
					this._keyWordsId = value;
          			this.SendPropertyChanged("keyWordsId");
				}
			}
		}
		
		/// <summary>
		/// Name maps this property onto the keyWords column. NVarChar(20) is the database limit,
		/// and nothing in this class checks the length before submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="keyWords", Storage="_keyWords1", DbType="NVarChar(20)")]
		public string keyWords1
		{
			get
			{
				return this._keyWords1;
			}
			set
			{
				// String != compares by value, so assigning an equal string built elsewhere raises
				// no events.
				if ((this._keyWords1 != value))
				{
          			this.SendPropertyChanging();
					this._keyWords1 = value;
          			this.SendPropertyChanged("keyWords1");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	/// <summary>
    	/// Copies the delegate into a local before the null test, so the invocation uses exactly
    	/// the delegate that was tested.
    	/// </summary>
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	/// <summary>
    	/// Carries the name passed by the setter, so listeners can tell which property changed once
    	/// the write is done.
    	/// </summary>
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
	
	/// <summary>
	/// Row of dbo.replortView: a generated key, an employee id that is a foreign key, integer
	/// yearMonth and hasChange columns, NText details, and an association back to employee.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.replortView")]
	public class replortView : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _reportViewId;
		
		private int _employeeId;
		
		private int _yearMonth;
		
		private string _details;
		
		private int _hasChange;
		
		/// <summary>
		/// Holds the referenced employee. It stays empty until loaded through a DataContext or
		/// assigned through the employee property, and its HasLoadedOrAssignedValue decides whether
		/// employeeId may still be set directly.
		/// </summary>
		private EntityRef<employee> _employee;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public replortView()
    	{
			// Starts from the default EntityRef, so HasLoadedOrAssignedValue is false and
			// employeeId can be set freely until an employee is loaded or assigned.
			this._employee = default(EntityRef<employee>);
    	}
		
		/// <summary>
		/// Generated identity key, read back after insert exactly as keywords.keyWordsId is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportViewId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int reportViewId
		{
			get
			{
				return this._reportViewId;
			}
			set
			{
				if ((this._reportViewId != value))
				{
          			this.SendPropertyChanging();
					this._reportViewId = value;
          			this.SendPropertyChanged("reportViewId");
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
					// Once the employee reference is loaded or assigned, a direct id change would
					// leave the id naming a different row than the held entity, so the setter
					// throws. Change the employee property instead; it rewrites _employeeId
					// itself.
					if (this._employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          			this.SendPropertyChanging();
					this._employeeId = value;
          			this.SendPropertyChanged("employeeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yearMonth", DbType="Int NOT NULL")]
		public int yearMonth
		{
			get
			{
				return this._yearMonth;
			}
			set
			{
				if ((this._yearMonth != value))
				{
          			this.SendPropertyChanging();
					this._yearMonth = value;
          			this.SendPropertyChanged("yearMonth");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps this NText column out of the optimistic-concurrency WHERE clause
		/// on update and delete. SQL Server cannot compare NText values with =.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasChange", DbType="Int NOT NULL")]
		public int hasChange
		{
			get
			{
				return this._hasChange;
			}
			set
			{
				if ((this._hasChange != value))
				{
          			this.SendPropertyChanging();
					this._hasChange = value;
          			this.SendPropertyChanged("hasChange");
				}
			}
		}
		
		/// <summary>
		/// IsForeignKey with ThisKey set to employeeId makes this the child end of
		/// employee_replortView; employeeId is the column that stores the link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_replortView", Storage="_employee", ThisKey="employeeId", IsForeignKey=true)]
		public employee employee
		{
			get
			{
				return this._employee.Entity;
			}
			set
			{
				employee previousValue = this._employee.Entity;
				// The body runs when the target differs, and also when the reference was never
				// loaded or assigned. Assigning null to a fresh object therefore still marks the
				// reference as assigned and resets the id.
				if (((previousValue != value) 
							|| (this._employee.HasLoadedOrAssignedValue == false)))
				{
          			this.SendPropertyChanging();
					// The old parent is detached first, and this entity is removed from its
					// replortView, so neither end still points at the other before the new parent
					// is set.
					if ((previousValue != null))
					{
						this._employee.Entity = null;
						previousValue.replortView.Remove(this);
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						// For example, moving from an employee with employeeId 5 to one with 7
						// removes this from the first replortView and adds it to the second. It
						// then writes 7 into _employeeId through the field, which bypasses the
						// employeeId setter and its exception.
						value.replortView.Add(this);
						this._employeeId = value.employeeId;
					}
					else
					{
						// Setting null writes 0 into the id field, because an int field cannot
						// hold null.
						this._employeeId = default(int);
					}
          			// Only "employee" is reported as changed. _employeeId was also changed,
          			// through its field, without an event of its own.
          			this.SendPropertyChanged("employee");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
	
	/// <summary>
	/// Row of dbo.myReply whose primary key is also its foreign key to employee, so each employee
	/// id has at most one row. It holds NText text and the employee reference.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.myReply")]
	public class myReply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _employeeId;
		
		private string _myReplys;
		
		private EntityRef<employee> _employee;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public myReply()
    	{
			this._employee = default(EntityRef<employee>);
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
					// The same guard as in replortView applies. Here the guarded id is also the
					// row's primary key.
					if (this._employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          			this.SendPropertyChanging();
					this._employeeId = value;
          			this.SendPropertyChanged("employeeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_myReplys", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string myReplys
		{
			get
			{
				return this._myReplys;
			}
			set
			{
				if ((this._myReplys != value))
				{
          			this.SendPropertyChanging();
					this._myReplys = value;
          			this.SendPropertyChanged("myReplys");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_myReply", Storage="_employee", ThisKey="employeeId", IsForeignKey=true)]
		public employee employee
		{
			get
			{
				return this._employee.Entity;
			}
			set
			{
				employee previousValue = this._employee.Entity;
				if (((previousValue != value) 
							|| (this._employee.HasLoadedOrAssignedValue == false)))
				{
          			this.SendPropertyChanging();
					// The employee side is a single reference, not a collection. The old
					// employee's myReply is cleared, and the new employee's myReply is pointed at
					// this.
					if ((previousValue != null))
					{
						this._employee.Entity = null;
						previousValue.myReply = null;
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						// For example, assigning an employee whose employeeId is 9 sets this row's
						// key to 9 through the field.
						value.myReply = this;
						this._employeeId = value.employeeId;
					}
					else
					{
						// Setting null resets the key to 0, the int default.
						this._employeeId = default(int);
					}
          			this.SendPropertyChanged("employee");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
	
	/// <summary>
	/// Row of dbo.reply keyed by the pair reportDetailsId and employeeId, plus NText replyContent.
	/// It holds no EntityRef, so both key setters change freely with no foreign-key guard.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reply")]
	public class reply : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _reportDetailsId;
		
		private int _employeeId;
		
		private string _replyContent;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public reply()
    	{
    	}
		
		/// <summary>
		/// One half of a two-column primary key. A pair such as (12, 5) identifies one row, and 12
		/// with a different employeeId is a different row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDetailsId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
          			this.SendPropertyChanging();
					this._reportDetailsId = value;
          			this.SendPropertyChanged("reportDetailsId");
				}
			}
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
		/// NText again, so it is excluded from update checks for the same reason as
		/// replortView.details.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_replyContent", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string replyContent
		{
			get
			{
				return this._replyContent;
			}
			set
			{
				if ((this._replyContent != value))
				{
          			this.SendPropertyChanging();
					this._replyContent = value;
          			this.SendPropertyChanged("replyContent");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
	
	/// <summary>
	/// Row of dbo.report: a generated key, nullable writer, docType and hasNewReply, a required
	/// reader and yearMon, three required dates, short title, color and writerCname strings, and an
	/// optional link to reportDetails through reportDetailsId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.report")]
	public class report : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _reportId;
		
		/// <summary>
		/// Nullable because the column allows NULL. The setter's lifted != treats null to null as
		/// no change, while null to 0 counts as a change.
		/// </summary>
		private System.Nullable<int> _writer;
		
		private int _reader;
		
		private string _title;
		
		/// <summary>
		/// A DateTime NOT NULL field left unset holds DateTime.MinValue. That is earlier than the
		/// SQL Server datetime type accepts, so inserting without setting it fails at the database.
		/// </summary>
		private System.DateTime _reportDate1;
		
		private System.DateTime _reportDate2;
		
		private int _yearMon;
		
		private System.Nullable<int> _hasNewReply;
		
		/// <summary>
		/// Nullable foreign key, so a report can exist with no report details attached.
		/// </summary>
		private System.Nullable<int> _reportDetailsId;
		
		/// <summary>
		/// Third required date column; the same rule about DateTime.MinValue applies if it is never
		/// set.
		/// </summary>
		private System.DateTime _tdate;
		
		private System.Nullable<int> _docType;
		
		private string _color;
		
		private string _writerCname;
		
		private EntityRef<reportDetails> _reportDetails;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public report()
    	{
			this._reportDetails = default(EntityRef<reportDetails>);
    	}
		
		/// <summary>
		/// Generated identity key that is read back into _reportId after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_writer", DbType="Int")]
		public System.Nullable<int> writer
		{
			get
			{
				return this._writer;
			}
			set
			{
				if ((this._writer != value))
				{
          			this.SendPropertyChanging();
					this._writer = value;
          			this.SendPropertyChanged("writer");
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
          			this.SendPropertyChanging();
					this._reportDate1 = value;
          			this.SendPropertyChanged("reportDate1");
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
          			this.SendPropertyChanging();
					this._reportDate2 = value;
          			this.SendPropertyChanged("reportDate2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_yearMon", DbType="Int NOT NULL")]
		public int yearMon
		{
			get
			{
				return this._yearMon;
			}
			set
			{
				if ((this._yearMon != value))
				{
          			this.SendPropertyChanging();
					this._yearMon = value;
          			this.SendPropertyChanged("yearMon");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasNewReply", DbType="Int")]
		public System.Nullable<int> hasNewReply
		{
			get
			{
				return this._hasNewReply;
			}
			set
			{
				if ((this._hasNewReply != value))
				{
          			this.SendPropertyChanging();
					this._hasNewReply = value;
          			this.SendPropertyChanged("hasNewReply");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDetailsId", DbType="Int")]
		public System.Nullable<int> reportDetailsId
		{
			get
			{
				return this._reportDetailsId;
			}
			set
			{
				if ((this._reportDetailsId != value))
				{
					// Same guard as the other foreign-key setters: once reportDetails is loaded or
					// assigned, change that property instead of this id.
					if (this._reportDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          			this.SendPropertyChanging();
					this._reportDetailsId = value;
          			this.SendPropertyChanged("reportDetailsId");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_docType", DbType="Int")]
		public System.Nullable<int> docType
		{
			get
			{
				return this._docType;
			}
			set
			{
				if ((this._docType != value))
				{
          			this.SendPropertyChanging();
					this._docType = value;
          			this.SendPropertyChanged("docType");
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
          			this.SendPropertyChanging();
					this._color = value;
          			this.SendPropertyChanged("color");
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
          			this.SendPropertyChanging();
					this._writerCname = value;
          			this.SendPropertyChanged("writerCname");
				}
			}
		}
		
		/// <summary>
		/// Child end of reportDetails_report. The parent's report member has this report added or
		/// removed as the reference moves.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reportDetails_report", Storage="_reportDetails", ThisKey="reportDetailsId", IsForeignKey=true)]
		public reportDetails reportDetails
		{
			get
			{
				return this._reportDetails.Entity;
			}
			set
			{
				reportDetails previousValue = this._reportDetails.Entity;
				if (((previousValue != value) 
							|| (this._reportDetails.HasLoadedOrAssignedValue == false)))
				{
          			this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._reportDetails.Entity = null;
						previousValue.report.Remove(this);
					}
					this._reportDetails.Entity = value;
					if ((value != null))
					{
						value.report.Add(this);
						// Copies the parent's key into the nullable field, e.g. 40 becomes 40.
						// Assigning null stores null rather than 0, because this column is
						// nullable.
						this._reportDetailsId = value.reportDetailsId;
					}
					else
					{
						this._reportDetailsId = default(Nullable<int>);
					}
          			this.SendPropertyChanged("reportDetails");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
	
	/// <summary>
	/// Row of dbo.reportBak: a generated key, nullable writer, required reader, and an optional
	/// link to reportDetails stored in detailsId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportBak")]
	public class reportBak : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _reportBakId;
		
		private System.Nullable<int> _writer;
		
		private int _reader;
		
		/// <summary>
		/// Foreign-key column for the reportDetails association. Its name differs from the parent's
		/// reportDetailsId, and ThisKey on the association ties the two together.
		/// </summary>
		private System.Nullable<int> _detailsId;
		
		private EntityRef<reportDetails> _reportDetails;
		
    private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    	public reportBak()
    	{
			this._reportDetails = default(EntityRef<reportDetails>);
    	}
		
		/// <summary>
		/// Generated identity key, read back after insert like the other IDENTITY columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportBakId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int reportBakId
		{
			get
			{
				return this._reportBakId;
			}
			set
			{
				if ((this._reportBakId != value))
				{
          			this.SendPropertyChanging();
					this._reportBakId = value;
          			this.SendPropertyChanged("reportBakId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_writer", DbType="Int")]
		public System.Nullable<int> writer
		{
			get
			{
				return this._writer;
			}
			set
			{
				if ((this._writer != value))
				{
          			this.SendPropertyChanging();
					this._writer = value;
          			this.SendPropertyChanged("writer");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_detailsId", DbType="Int")]
		public System.Nullable<int> detailsId
		{
			get
			{
				return this._detailsId;
			}
			set
			{
				if ((this._detailsId != value))
				{
					// Direct changes are refused once reportDetails is loaded or assigned, keeping
					// detailsId and the held entity in agreement.
					if (this._reportDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
          			this.SendPropertyChanging();
					this._detailsId = value;
          			this.SendPropertyChanged("detailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="reportDetails_reportBak", Storage="_reportDetails", ThisKey="detailsId", IsForeignKey=true)]
		public reportDetails reportDetails
		{
			get
			{
				return this._reportDetails.Entity;
			}
			set
			{
				reportDetails previousValue = this._reportDetails.Entity;
				if (((previousValue != value) 
							|| (this._reportDetails.HasLoadedOrAssignedValue == false)))
				{
          			this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._reportDetails.Entity = null;
						// Detaches from the old parent's reportBak member before attaching to the
						// new one, mirroring report.reportDetails.
						previousValue.reportBak.Remove(this);
					}
					this._reportDetails.Entity = value;
					if ((value != null))
					{
						value.reportBak.Add(this);
						// The parent's reportDetailsId is copied into detailsId, the only place in
						// this class where the two differently named keys meet.
						this._detailsId = value.reportDetailsId;
					}
					else
					{
						// Clearing the reference stores null in detailsId, leaving the backup row
						// unlinked.
						this._detailsId = default(Nullable<int>);
					}
          			this.SendPropertyChanged("reportDetails");
				}
			}
		}
		
    	public event PropertyChangingEventHandler PropertyChanging;
    
    	protected virtual void SendPropertyChanging()
    	{
        	PropertyChangingEventHandler h = this.PropertyChanging;
        	if ((h != null))
        	{
            	h(this, emptyChangingEventArgs);
        	}
    	}
    
    	public event PropertyChangedEventHandler PropertyChanged;
    
    	protected virtual void SendPropertyChanged(String propertyName)
    	{
        	if ((this.PropertyChanged != null))
        	{
            	this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        	}
    	}
	}
}
#pragma warning restore 1591

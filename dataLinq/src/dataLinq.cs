/*
 * Maps the tables of the work_log SQL Server database onto LINQ to SQL. A DataContext subclass
 * exposes one Table<T> per entity class, and each entity class carries Column and Association
 * attributes that one shared AttributeMappingSource reads. Every setter raises PropertyChanging
 * before it writes and PropertyChanged after, so the context's change tracker can keep original
 * values and submit only the rows that changed. The company, companyMaster and department classes
 * keep their links consistent in both directions. Setting a foreign-key reference updates the
 * parent's EntitySet and copies the key, and EntitySet attach/detach callbacks set the child's
 * reference back.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
namespace dataLinq
{
	/// <summary>
	/// Gives the database name that the context uses when it must name the database itself, such as
	/// in CreateDatabase or DatabaseExists.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="work_log")]
	public class dbLinqDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// One static instance serves every context, so the attribute mapping is reflected once and
		/// then reused instead of being rebuilt for each new context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		/// <summary>
		/// Reads the connection string named "constr" from configuration. If that entry is missing,
		/// the indexer returns null and reading ConnectionString throws NullReferenceException
		/// before the base constructor runs.
		/// </summary>
		public dbLinqDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["constr"].ConnectionString, mappingSource)
		{
		}
		
		/// <summary>
		/// Takes a connection string directly and bypasses configuration, but still uses the shared
		/// attribute mapping.
		/// </summary>
		public dbLinqDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Works over a connection object the caller supplies instead of building one from a
		/// string.
		/// </summary>
		public dbLinqDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The mappingSource parameter hides the static field, so a caller can supply another
		/// mapping, for example an XML one, in place of the attributes.
		/// </summary>
		public dbLinqDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public dbLinqDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table accessor calls GetTable. Queries composed on it run only when enumerated, and
		/// inserts or deletes queued on it are sent at SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<company> company
		{
			get
			{
				return this.GetTable<company>();
			}
		}
		
		public System.Data.Linq.Table<companyMaster> companyMaster
		{
			get
			{
				return this.GetTable<companyMaster>();
			}
		}
		
		public System.Data.Linq.Table<customerLogs> customerLogs
		{
			get
			{
				return this.GetTable<customerLogs>();
			}
		}
		
		public System.Data.Linq.Table<department> department
		{
			get
			{
				return this.GetTable<department>();
			}
		}
		
		public System.Data.Linq.Table<files> files
		{
			get
			{
				return this.GetTable<files>();
			}
		}
		
		public System.Data.Linq.Table<keywords> keywords
		{
			get
			{
				return this.GetTable<keywords>();
			}
		}
		
		public System.Data.Linq.Table<replortView> replortView
		{
			get
			{
				return this.GetTable<replortView>();
			}
		}
		
		public System.Data.Linq.Table<myReply> myReply
		{
			get
			{
				return this.GetTable<myReply>();
			}
		}
		
		public System.Data.Linq.Table<reply> reply
		{
			get
			{
				return this.GetTable<reply>();
			}
		}
		
		public System.Data.Linq.Table<report> report
		{
			get
			{
				return this.GetTable<report>();
			}
		}
		
		public System.Data.Linq.Table<reportBak> reportBak
		{
			get
			{
				return this.GetTable<reportBak>();
			}
		}
		
		public System.Data.Linq.Table<reportDetails> reportDetails
		{
			get
			{
				return this.GetTable<reportDetails>();
			}
		}
		
		public System.Data.Linq.Table<reportNotSubmit> reportNotSubmit
		{
			get
			{
				return this.GetTable<reportNotSubmit>();
			}
		}
		
		public System.Data.Linq.Table<reportRelation> reportRelation
		{
			get
			{
				return this.GetTable<reportRelation>();
			}
		}
		
		public System.Data.Linq.Table<reportReply> reportReply
		{
			get
			{
				return this.GetTable<reportReply>();
			}
		}
		
		public System.Data.Linq.Table<reportTemp> reportTemp
		{
			get
			{
				return this.GetTable<reportTemp>();
			}
		}
		
		public System.Data.Linq.Table<templet> templet
		{
			get
			{
				return this.GetTable<templet>();
			}
		}
		
		public System.Data.Linq.Table<todolist> todolist
		{
			get
			{
				return this.GetTable<todolist>();
			}
		}
		
		public System.Data.Linq.Table<ann> ann
		{
			get
			{
				return this.GetTable<ann>();
			}
		}
		
		public System.Data.Linq.Table<tag> tag
		{
			get
			{
				return this.GetTable<tag>();
			}
		}
		
		public System.Data.Linq.Table<mess> mess
		{
			get
			{
				return this.GetTable<mess>();
			}
		}
		
		public System.Data.Linq.Table<employee> employee
		{
			get
			{
				return this.GetTable<employee>();
			}
		}
	}
	
	/// <summary>
	/// Parent entity of companyMaster, department and employee rows; each of those collections is
	/// matched on its own companyId column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.company")]
	public class company : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One PropertyChanging argument with an empty property name is shared by every change on
		/// every instance. Listeners learn only that the object is about to change, which is all
		/// the change tracker needs, and no allocation happens per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _companyId;
		
		private string _cName;
		
		private string _eName;
		
		private string _email;
		
		private string _phone;
		
		private string _customer;
		
		private System.DateTime _expiredDate;
		
		private System.Nullable<int> _maxUser;
		
		private string _logofile;
		
		private string _upFilesPath;
		
		private int _xmlFlag;
		
		private EntitySet<companyMaster> _companyMaster;
		
		private EntitySet<department> _department;
		
		private EntitySet<employee> _employee;

		public company()
		{
			// Each EntitySet gets attach/detach callbacks, so adding a child to a collection also
			// sets that child's back-reference.
			this._companyMaster = new EntitySet<companyMaster>(new Action<companyMaster>(this.attach_companyMaster), new Action<companyMaster>(this.detach_companyMaster));
			this._department = new EntitySet<department>(new Action<department>(this.attach_department), new Action<department>(this.detach_department));
			this._employee = new EntitySet<employee>(new Action<employee>(this.attach_employee), new Action<employee>(this.detach_employee));
		}
		
		/// <summary>
		/// An identity primary key. IsDbGenerated leaves it out of the INSERT, and
		/// AutoSync.OnInsert reads the new value back afterwards, so a value set by hand on a new
		/// object is not what gets stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int companyId
		{
			get
			{
				return this._companyId;
			}
			set
			{
				// Assigning the current value is a no-op: no events fire and the entity is not
				// marked as modified.
				if ((this._companyId != value))
				{
					// Changing must be raised before the field is written so the tracker can
					// snapshot the original value. Raising it after the write would record the new
					// value as the original.
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the NVarChar(50) limit, so a longer string is rejected by the
		/// database only when changes are submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(50)")]
		public string cName
		{
			get
			{
				return this._cName;
			}
			set
			{
				if ((this._cName != value))
				{
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eName", DbType="NVarChar(20)")]
		public string eName
		{
			get
			{
				return this._eName;
			}
			set
			{
				if ((this._eName != value))
				{
					this.SendPropertyChanging();
					this._eName = value;
					this.SendPropertyChanged("eName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="NVarChar(30)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this.SendPropertyChanging();
					this._email = value;
					this.SendPropertyChanged("email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone", DbType="NVarChar(30)")]
		public string phone
		{
			get
			{
				return this._phone;
			}
			set
			{
				if ((this._phone != value))
				{
					this.SendPropertyChanging();
					this._phone = value;
					this.SendPropertyChanged("phone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customer", DbType="NVarChar(30)")]
		public string customer
		{
			get
			{
				return this._customer;
			}
			set
			{
				if ((this._customer != value))
				{
					this.SendPropertyChanging();
					this._customer = value;
					this.SendPropertyChanged("customer");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL DateTime. A new object keeps DateTime.MinValue (year 1), which is below SQL
		/// Server's datetime range starting at 1753, so inserting without setting it fails.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_expiredDate", DbType="DateTime NOT NULL")]
		public System.DateTime expiredDate
		{
			get
			{
				return this._expiredDate;
			}
			set
			{
				if ((this._expiredDate != value))
				{
					this.SendPropertyChanging();
					this._expiredDate = value;
					this.SendPropertyChanged("expiredDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maxUser", DbType="Int")]
		public System.Nullable<int> maxUser
		{
			get
			{
				return this._maxUser;
			}
			set
			{
				// Nullable comparison is lifted: null against null counts as equal and raises
				// nothing, while null against 0 counts as a change.
				if ((this._maxUser != value))
				{
					this.SendPropertyChanging();
					this._maxUser = value;
					this.SendPropertyChanged("maxUser");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logofile", DbType="NVarChar(30)")]
		public string logofile
		{
			get
			{
				return this._logofile;
			}
			set
			{
				if ((this._logofile != value))
				{
					this.SendPropertyChanging();
					this._logofile = value;
					this.SendPropertyChanged("logofile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_upFilesPath", DbType="NVarChar(30)")]
		public string upFilesPath
		{
			get
			{
				return this._upFilesPath;
			}
			set
			{
				if ((this._upFilesPath != value))
				{
					this.SendPropertyChanging();
					this._upFilesPath = value;
					this.SendPropertyChanged("upFilesPath");
				}
			}
		}
		
		/// <summary>
		/// A NOT NULL int, so a new object that never sets it is inserted with 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_xmlFlag", DbType="Int NOT NULL")]
		public int xmlFlag
		{
			get
			{
				return this._xmlFlag;
			}
			set
			{
				if ((this._xmlFlag != value))
				{
					this.SendPropertyChanging();
					this._xmlFlag = value;
					this.SendPropertyChanged("xmlFlag");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link: rows of companyMaster whose companyId equals this companyId. With
		/// deferred loading the set is filled from the database on first access.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_companyMaster", Storage="_companyMaster", OtherKey="companyId")]
		public EntitySet<companyMaster> companyMaster
		{
			get
			{
				return this._companyMaster;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object.
				// Each removed item goes through detach_companyMaster and each added item goes
				// through attach_companyMaster.
				this._companyMaster.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_department", Storage="_department", OtherKey="companyId")]
		public EntitySet<department> department
		{
			get
			{
				return this._department;
			}
			set
			{
				this._department.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_employee", Storage="_employee", OtherKey="companyId")]
		public EntitySet<employee> employee
		{
			get
			{
				return this._employee;
			}
			set
			{
				this._employee.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the event only when someone is subscribed. The method is virtual, so a subclass
		/// can intercept every change notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument is built on each call because, unlike the changing event, it carries the
		/// property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The EntitySet calls this when an item is added. Setting entity.company runs the child's
		/// setter, which calls companyMaster.Add again for the same entity. EntitySet skips that
		/// nested Add, so the two sides do not recurse.
		/// </summary>
		private void attach_companyMaster(companyMaster entity)
		{
			this.SendPropertyChanging();
			entity.company = this;
		}
		
		/// <summary>
		/// The EntitySet calls this when an item is removed. Clearing the child's reference also
		/// resets the child's companyId to 0, so a row left unassigned would be submitted with 0.
		/// </summary>
		private void detach_companyMaster(companyMaster entity)
		{
			this.SendPropertyChanging();
			entity.company = null;
		}
		
		private void attach_department(department entity)
		{
			this.SendPropertyChanging();
			entity.company = this;
		}
		
		private void detach_department(department entity)
		{
			this.SendPropertyChanging();
			entity.company = null;
		}
		
		private void attach_employee(employee entity)
		{
			this.SendPropertyChanging();
			entity.company = this;
		}
		
		private void detach_employee(employee entity)
		{
			this.SendPropertyChanging();
			entity.company = null;
		}
	}
	
	/// <summary>
	/// A link table with a composite primary key of companyId and employeeId, each also a foreign
	/// key to its own parent.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.companyMaster")]
	public class companyMaster : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _companyId;
		
		private int _employeeId;
		
		private EntityRef<company> _company;
		
		private EntityRef<employee> _employee;

		public companyMaster()
		{
			// Both references start unloaded and unassigned, so the scalar key setters stay usable
			// until a reference is loaded or set.
			this._company = default(EntityRef<company>);
			this._employee = default(EntityRef<employee>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyId", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// Once the company reference is loaded or assigned, the id must follow it.
					// Changing the id here throws, and the change has to be made through the
					// company property instead.
					if (this._company.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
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
		
		/// <summary>
		/// Foreign-key side of company_companyMaster: ThisKey companyId is matched against the
		/// company's key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_companyMaster", Storage="_company", ThisKey="companyId", IsForeignKey=true)]
		public company company
		{
			get
			{
				return this._company.Entity;
			}
			set
			{
				company previousValue = this._company.Entity;
				// The second test lets the first assignment run even when it is null. On a fresh
				// object both sides are null, but HasLoadedOrAssignedValue is false, so null is
				// stored as assigned and companyId is reset to 0.
				if (((previousValue != value) 
							|| (this._company.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. Remove calls the parent's detach
						// callback, which sets this property to null again; that nested call now
						// sees null on both sides with a value already assigned, so it does
						// nothing.
						this._company.Entity = null;
						previousValue.companyMaster.Remove(this);
					}
					this._company.Entity = value;
					if ((value != null))
					{
						value.companyMaster.Add(this);
						// Copies the parent's key. For a parent not yet inserted this is still 0,
						// and LINQ to SQL takes the real key from the associated entity when
						// changes are submitted.
						this._companyId = value.companyId;
					}
					else
					{
						// With no company, the key falls back to 0 because the column is a
						// non-nullable int.
						this._companyId = default(int);
					}
					this.SendPropertyChanged("company");
				}
			}
		}
		
		/// <summary>
		/// Same two-way pattern as company, matched through employeeId. It updates the
		/// companyMaster collection on the employee side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_companyMaster", Storage="_employee", ThisKey="employeeId", IsForeignKey=true)]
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
					if ((previousValue != null))
					{
						this._employee.Entity = null;
						// As with company, the reference is cleared first so that the detach
						// callback on the old employee finds nothing left to undo.
						previousValue.companyMaster.Remove(this);
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						value.companyMaster.Add(this);
						this._employeeId = value.employeeId;
					}
					else
					{
						this._employeeId = default(int);
					}
					this.SendPropertyChanged("employee");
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
	
	/// <summary>
	/// A standalone table with no associations. Rows link to nothing through the mapping, and each
	/// property is a plain tracked column.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.customerLogs")]
	public class customerLogs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _cid;
		
		private string _cName;
		
		private System.Nullable<int> _uCount;
		
		private string _p;
		
		private System.Nullable<System.DateTime> _tdate;

		public customerLogs()
		{
		}
		
		/// <summary>
		/// Identity key filled by the database on insert and read back through AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cid", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int cid
		{
			get
			{
				return this._cid;
			}
			set
			{
				if ((this._cid != value))
				{
					this.SendPropertyChanging();
					this._cid = value;
					this.SendPropertyChanged("cid");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(150)")]
		public string cName
		{
			get
			{
				return this._cName;
			}
			set
			{
				if ((this._cName != value))
				{
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uCount", DbType="Int")]
		public System.Nullable<int> uCount
		{
			get
			{
				return this._uCount;
			}
			set
			{
				if ((this._uCount != value))
				{
					this.SendPropertyChanging();
					this._uCount = value;
					this.SendPropertyChanged("uCount");
				}
			}
		}
		
		/// <summary>
		/// NChar(10) is fixed-length, so a stored "ab" is read back padded with eight spaces.
		/// Comparing it against the unpadded "ab" in this setter then counts as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_p", DbType="NChar(10)")]
		public string p
		{
			get
			{
				return this._p;
			}
			set
			{
				if ((this._p != value))
				{
					this.SendPropertyChanging();
					this._p = value;
					this.SendPropertyChanged("p");
				}
			}
		}
		
		/// <summary>
		/// Nullable, so rows may have no date; queries must handle null explicitly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> tdate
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
	
	/// <summary>
	/// Sits between company and employee: it belongs to one company and owns a set of employees
	/// matched on departmentId.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.department")]
	public class department : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _departmentId;
		
		private string _cName;
		
		private string _notes;
		
		/// <summary>
		/// A plain NOT NULL int with no association mapped. Nothing here ties it to an existing
		/// department row, and new objects get 0.
		/// </summary>
		private int _parentId;
		
		private int _companyId;
		
		private int _xv;
		
		private EntitySet<employee> _employee;
		
		private EntityRef<company> _company;

		public department()
		{
			// The employee set gets callbacks that keep each employee's department reference in
			// step; the company reference starts unloaded.
			this._employee = new EntitySet<employee>(new Action<employee>(this.attach_employee), new Action<employee>(this.detach_employee));
			this._company = default(EntityRef<company>);
		}
		
		/// <summary>
		/// Identity key. Until SubmitChanges inserts the row it is 0, so employees added before
		/// then get their departmentId filled in at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_departmentId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int departmentId
		{
			get
			{
				return this._departmentId;
			}
			set
			{
				if ((this._departmentId != value))
				{
					this.SendPropertyChanging();
					this._departmentId = value;
					this.SendPropertyChanged("departmentId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cName", DbType="NVarChar(30)")]
		public string cName
		{
			get
			{
				return this._cName;
			}
			set
			{
				if ((this._cName != value))
				{
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_notes", DbType="NVarChar(300)")]
		public string notes
		{
			get
			{
				return this._notes;
			}
			set
			{
				if ((this._notes != value))
				{
					this.SendPropertyChanging();
					this._notes = value;
					this.SendPropertyChanged("notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentId", DbType="Int NOT NULL")]
		public int parentId
		{
			get
			{
				return this._parentId;
			}
			set
			{
				if ((this._parentId != value))
				{
					this.SendPropertyChanging();
					this._parentId = value;
					this.SendPropertyChanged("parentId");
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
					// Throws once the company reference is loaded or assigned; assign the company
					// property instead so the reference and the id stay in agreement.
					if (this._company.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
				}
			}
		}
		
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
		
		/// <summary>
		/// One-to-many link to employee rows whose departmentId equals this key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="department_employee", Storage="_employee", OtherKey="departmentId")]
		public EntitySet<employee> employee
		{
			get
			{
				return this._employee;
			}
			set
			{
				// Replaces the contents through the set, so each employee removed or added passes
				// through detach_employee or attach_employee.
				this._employee.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_department", Storage="_company", ThisKey="companyId", IsForeignKey=true)]
		public company company
		{
			get
			{
				return this._company.Entity;
			}
			set
			{
				company previousValue = this._company.Entity;
				// Same rule as in companyMaster: proceed when the value differs or nothing has
				// been assigned yet, so an initial null is still recorded.
				if (((previousValue != value) 
							|| (this._company.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._company.Entity = null;
						// Clearing first means the detach callback's nested null assignment finds
						// nothing to do and returns.
						previousValue.department.Remove(this);
					}
					this._company.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's set runs attach_department, which sets this
						// property to the same value again; that nested call sees no change and
						// returns.
						value.department.Add(this);
						this._companyId = value.companyId;
					}
					else
					{
						this._companyId = default(int);
					}
					this.SendPropertyChanged("company");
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
		
		/// <summary>
		/// The EntitySet calls this when an employee is added; it points that employee's department
		/// at this object.
		/// </summary>
		private void attach_employee(employee entity)
		{
			this.SendPropertyChanging();
			entity.department = this;
		}
		
		/// <summary>
		/// Called on removal. The employee's department is cleared, and its own setter decides what
		/// happens to its departmentId.
		/// </summary>
		private void detach_employee(employee entity)
		{
			this.SendPropertyChanging();
			entity.department = null;
		}
	}
	
	/// <summary>
	/// A standalone table with no associations mapped. Its employeeId, companyId and
	/// repordetailstId are nullable ints that nothing here checks against existing rows.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.files")]
	public class files : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _fileId;
		
		private System.Nullable<int> _employeeId;
		
		private System.Nullable<int> _companyId;
		
		private System.Nullable<int> _repordetailstId;
		
		private string _fileName;
		
		private string _filePath;
		
		private System.Nullable<int> _fileSize;

		public files()
		{
		}
		
		/// <summary>
		/// Identity key assigned by the database and copied back after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int fileId
		{
			get
			{
				return this._fileId;
			}
			set
			{
				if ((this._fileId != value))
				{
					this.SendPropertyChanging();
					this._fileId = value;
					this.SendPropertyChanged("fileId");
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
					this.SendPropertyChanging();
					this._employeeId = value;
					this.SendPropertyChanged("employeeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_companyId", DbType="Int")]
		public System.Nullable<int> companyId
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
		/// Nullable, so a file may be stored without this link; setting it neither loads nor
		/// validates any related row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_repordetailstId", DbType="Int")]
		public System.Nullable<int> repordetailstId
		{
			get
			{
				return this._repordetailstId;
			}
			set
			{
				if ((this._repordetailstId != value))
				{
					this.SendPropertyChanging();
					this._repordetailstId = value;
					this.SendPropertyChanged("repordetailstId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileName", DbType="NVarChar(100)")]
		public string fileName
		{
			get
			{
				return this._fileName;
			}
			set
			{
				if ((this._fileName != value))
				{
					this.SendPropertyChanging();
					this._fileName = value;
					this.SendPropertyChanged("fileName");
				}
			}
		}
		
		/// <summary>
		/// Limited to 200 characters by the column; longer values fail only at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filePath", DbType="NVarChar(200)")]
		public string filePath
		{
			get
			{
				return this._filePath;
			}
			set
			{
				if ((this._filePath != value))
				{
					this.SendPropertyChanging();
					this._filePath = value;
					this.SendPropertyChanged("filePath");
				}
			}
		}
		
		/// <summary>
		/// A nullable Int column, so it cannot hold values above 2,147,483,647.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileSize", DbType="Int")]
		public System.Nullable<int> fileSize
		{
			get
			{
				return this._fileSize;
			}
			set
			{
				if ((this._fileSize != value))
				{
					this.SendPropertyChanging();
					this._fileSize = value;
					this.SendPropertyChanged("fileSize");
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
		
		/// <summary>
		/// Builds a new argument per call that names the property, so bound controls can refresh
		/// just that field.
		/// </summary>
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

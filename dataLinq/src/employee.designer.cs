#pragma warning disable 1591

namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.employee")]
	public partial class employee : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _employeeId;
		
		private string _cName;
		
		private string _eName;
		
		private string _pwd;
		
		private System.Nullable<int> _isActive;
		
		private int _departmentId;
		
		private int _companyId;
		
		private int _xv;
		
		private System.Nullable<int> _changepwd;
		
		private int _hasMail;
		
		private System.Nullable<System.DateTime> _ativeTime;
		
		private int _nu;
		
		private EntitySet<companyMaster> _companyMaster;
		
		private EntitySet<replortView> _replortView;
		
		private EntityRef<myReply> _myReply;
		
		private EntityRef<reportNotSubmit> _reportNotSubmit;
		
		private EntitySet<reportRelation> _reportRelation;
		
		private EntitySet<reportRelation> _reportRelation1;
		
		private EntityRef<todolist> _todolist;
		
		private EntityRef<company> _company;
		
		private EntityRef<department> _department;

    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnemployeeIdChanging(int value);
    partial void OnemployeeIdChanged();
    partial void OncNameChanging(string value);
    partial void OncNameChanged();
    partial void OneNameChanging(string value);
    partial void OneNameChanged();
    partial void OnpwdChanging(string value);
    partial void OnpwdChanged();
    partial void OnisActiveChanging(System.Nullable<int> value);
    partial void OnisActiveChanged();
    partial void OndepartmentIdChanging(int value);
    partial void OndepartmentIdChanged();
    partial void OncompanyIdChanging(int value);
    partial void OncompanyIdChanged();
    partial void OnxvChanging(int value);
    partial void OnxvChanged();
    partial void OnchangepwdChanging(System.Nullable<int> value);
    partial void OnchangepwdChanged();
    partial void OnhasMailChanging(int value);
    partial void OnhasMailChanged();
    partial void OnativeTimeChanging(System.Nullable<System.DateTime> value);
    partial void OnativeTimeChanged();
    partial void OnnuChanging(int value);
    partial void OnnuChanged();
    #endregion

		public employee()
		{
			this._companyMaster = new EntitySet<companyMaster>(new Action<companyMaster>(this.attach_companyMaster), new Action<companyMaster>(this.detach_companyMaster));
			this._replortView = new EntitySet<replortView>(new Action<replortView>(this.attach_replortView), new Action<replortView>(this.detach_replortView));
			this._myReply = default(EntityRef<myReply>);
			this._reportNotSubmit = default(EntityRef<reportNotSubmit>);
			this._reportRelation = new EntitySet<reportRelation>(new Action<reportRelation>(this.attach_reportRelation), new Action<reportRelation>(this.detach_reportRelation));
			this._reportRelation1 = new EntitySet<reportRelation>(new Action<reportRelation>(this.attach_reportRelation1), new Action<reportRelation>(this.detach_reportRelation1));
			this._todolist = default(EntityRef<todolist>);
			this._company = default(EntityRef<company>);
			this._department = default(EntityRef<department>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OncNameChanging(value);
					this.SendPropertyChanging();
					this._cName = value;
					this.SendPropertyChanged("cName");
					this.OncNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eName", DbType="NVarChar(40)")]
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
					this.OneNameChanging(value);
					this.SendPropertyChanging();
					this._eName = value;
					this.SendPropertyChanged("eName");
					this.OneNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pwd", DbType="NVarChar(50)")]
		public string pwd
		{
			get
			{
				return this._pwd;
			}
			set
			{
				if ((this._pwd != value))
				{
					this.OnpwdChanging(value);
					this.SendPropertyChanging();
					this._pwd = value;
					this.SendPropertyChanged("pwd");
					this.OnpwdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_isActive", DbType="Int")]
		public System.Nullable<int> isActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				if ((this._isActive != value))
				{
					this.OnisActiveChanging(value);
					this.SendPropertyChanging();
					this._isActive = value;
					this.SendPropertyChanged("isActive");
					this.OnisActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_departmentId", DbType="Int NOT NULL")]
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
					if (this._department.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OndepartmentIdChanging(value);
					this.SendPropertyChanging();
					this._departmentId = value;
					this.SendPropertyChanged("departmentId");
					this.OndepartmentIdChanged();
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
					if (this._company.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncompanyIdChanging(value);
					this.SendPropertyChanging();
					this._companyId = value;
					this.SendPropertyChanged("companyId");
					this.OncompanyIdChanged();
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
					this.OnxvChanging(value);
					this.SendPropertyChanging();
					this._xv = value;
					this.SendPropertyChanged("xv");
					this.OnxvChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_changepwd", DbType="Int")]
		public System.Nullable<int> changepwd
		{
			get
			{
				return this._changepwd;
			}
			set
			{
				if ((this._changepwd != value))
				{
					this.OnchangepwdChanging(value);
					this.SendPropertyChanging();
					this._changepwd = value;
					this.SendPropertyChanged("changepwd");
					this.OnchangepwdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasMail", DbType="Int NOT NULL")]
		public int hasMail
		{
			get
			{
				return this._hasMail;
			}
			set
			{
				if ((this._hasMail != value))
				{
					this.OnhasMailChanging(value);
					this.SendPropertyChanging();
					this._hasMail = value;
					this.SendPropertyChanged("hasMail");
					this.OnhasMailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ativeTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> ativeTime
		{
			get
			{
				return this._ativeTime;
			}
			set
			{
				if ((this._ativeTime != value))
				{
					this.OnativeTimeChanging(value);
					this.SendPropertyChanging();
					this._ativeTime = value;
					this.SendPropertyChanged("ativeTime");
					this.OnativeTimeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nu", DbType="Int NOT NULL")]
		public int nu
		{
			get
			{
				return this._nu;
			}
			set
			{
				if ((this._nu != value))
				{
					this.OnnuChanging(value);
					this.SendPropertyChanging();
					this._nu = value;
					this.SendPropertyChanged("nu");
					this.OnnuChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_companyMaster", Storage="_companyMaster", OtherKey="employeeId")]
		public EntitySet<companyMaster> companyMaster
		{
			get
			{
				return this._companyMaster;
			}
			set
			{
				this._companyMaster.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_replortView", Storage="_replortView", OtherKey="employeeId")]
		public EntitySet<replortView> replortView
		{
			get
			{
				return this._replortView;
			}
			set
			{
				this._replortView.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_myReply", Storage="_myReply", ThisKey="employeeId", IsUnique=true, IsForeignKey=false)]
		public myReply myReply
		{
			get
			{
				return this._myReply.Entity;
			}
			set
			{
				myReply previousValue = this._myReply.Entity;
				if (((previousValue != value) 
							|| (this._myReply.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._myReply.Entity = null;
						previousValue.employee = null;
					}
					this._myReply.Entity = value;
					if ((value != null))
					{
						value.employee = this;
					}
					this.SendPropertyChanged("myReply");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportNotSubmit", Storage="_reportNotSubmit", ThisKey="employeeId", IsUnique=true, IsForeignKey=false)]
		public reportNotSubmit reportNotSubmit
		{
			get
			{
				return this._reportNotSubmit.Entity;
			}
			set
			{
				reportNotSubmit previousValue = this._reportNotSubmit.Entity;
				if (((previousValue != value) 
							|| (this._reportNotSubmit.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._reportNotSubmit.Entity = null;
						previousValue.employee = null;
					}
					this._reportNotSubmit.Entity = value;
					if ((value != null))
					{
						value.employee = this;
					}
					this.SendPropertyChanged("reportNotSubmit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportRelation", Storage="_reportRelation", OtherKey="leaderId")]
		public EntitySet<reportRelation> reportRelation
		{
			get
			{
				return this._reportRelation;
			}
			set
			{
				this._reportRelation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportRelation1", Storage="_reportRelation1", OtherKey="employeeId")]
		public EntitySet<reportRelation> reportRelation1
		{
			get
			{
				return this._reportRelation1;
			}
			set
			{
				this._reportRelation1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_todolist", Storage="_todolist", ThisKey="employeeId", IsUnique=true, IsForeignKey=false)]
		public todolist todolist
		{
			get
			{
				return this._todolist.Entity;
			}
			set
			{
				todolist previousValue = this._todolist.Entity;
				if (((previousValue != value) 
							|| (this._todolist.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._todolist.Entity = null;
						previousValue.employee = null;
					}
					this._todolist.Entity = value;
					if ((value != null))
					{
						value.employee = this;
					}
					this.SendPropertyChanged("todolist");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="company_employee", Storage="_company", ThisKey="companyId", IsForeignKey=true)]
		public company company
		{
			get
			{
				return this._company.Entity;
			}
			set
			{
				company previousValue = this._company.Entity;
				if (((previousValue != value) 
							|| (this._company.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._company.Entity = null;
						previousValue.employee.Remove(this);
					}
					this._company.Entity = value;
					if ((value != null))
					{
						value.employee.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="department_employee", Storage="_department", ThisKey="departmentId", IsForeignKey=true)]
		public department department
		{
			get
			{
				return this._department.Entity;
			}
			set
			{
				department previousValue = this._department.Entity;
				if (((previousValue != value) 
							|| (this._department.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._department.Entity = null;
						previousValue.employee.Remove(this);
					}
					this._department.Entity = value;
					if ((value != null))
					{
						value.employee.Add(this);
						this._departmentId = value.departmentId;
					}
					else
					{
						this._departmentId = default(int);
					}
					this.SendPropertyChanged("department");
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
		
		private void attach_companyMaster(companyMaster entity)
		{
			this.SendPropertyChanging();
			entity.employee = this;
		}
		
		private void detach_companyMaster(companyMaster entity)
		{
			this.SendPropertyChanging();
			entity.employee = null;
		}
		
		private void attach_replortView(replortView entity)
		{
			this.SendPropertyChanging();
			entity.employee = this;
		}
		
		private void detach_replortView(replortView entity)
		{
			this.SendPropertyChanging();
			entity.employee = null;
		}
		
		private void attach_reportRelation(reportRelation entity)
		{
			this.SendPropertyChanging();
			entity.employee = this;
		}
		
		private void detach_reportRelation(reportRelation entity)
		{
			this.SendPropertyChanging();
			entity.employee = null;
		}
		
		private void attach_reportRelation1(reportRelation entity)
		{
			this.SendPropertyChanging();
			entity.employee1 = this;
		}
		
		private void detach_reportRelation1(reportRelation entity)
		{
			this.SendPropertyChanging();
			entity.employee1 = null;
		}
	}
}
#pragma warning restore 1591

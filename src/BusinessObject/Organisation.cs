/*
 * Declares row classes for users, user types, roles, menus and menu permissions, and for employees
 * with their addresses. It also covers password entries, attendance, locations, app versions,
 * notifications and mail. A user links to its type, role, employee and dealer through id
 * properties, of which only USERTYPE_ID is required. Menu permissions attach view, add and edit
 * flags for a menu to a user id, a role id or both. UserInfo, OfficialInfo, Common_UserArea and
 * VisitCountMaster have no key and serve as result shapes, with UserInfo nesting a list of
 * OfficialInfo city entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BusinessObject
{
    /// <summary>
    /// USERTYPE_ID is the only non-nullable link. ROLE_ID, EMP_ID, DEALER_ID and CREATEDBY may be
    /// null, so a user can exist without any of them. CREATEDBY is an int here, while
    /// CollectionMaster.CREATEDBY is a string.
    /// </summary>
    public class UserMaster
    {
        [Key]
        public int USER_ID { get; set; }
        public string USERCODE { get; set; }
        public string USERNAME { get; set; }
        public string PASSWORD { get; set; }
        public string EMAIL { get; set; }
        public int USERTYPE_ID { get; set; }
        public int? ROLE_ID { get; set; }
        public int? EMP_ID { get; set; }
        public int? DEALER_ID { get; set; }
        public int? CREATEDBY { get; set; }
        public string STATUS { get; set; }
        public string TOKEN { get; set; }
    }

    public class UserTypeMaster
    {
        [Key]
        public int USERTYPE_ID { get; set; }
        public string USERTYPENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class RoleMaster
    {
        [Key]
        public int ROLE_ID { get; set; }
        public string ROLENAME { get; set; }
        public string STATUS { get; set; }
    }

    public class MenuMaster
    {
        [Key]
        public int MENU_ID { get; set; }
        public string MENUNAME { get; set; }
        /// <summary>
        /// PARENT_ID is nullable, so a menu row need not point at a parent. The three flags below
        /// are not stored with the menu and are false on a new instance until set.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string URL { get; set; }
        public string STATUS { get; set; }
        [NotMapped]
        public bool ISVIEW { get; set; }
        [NotMapped]
        public bool ISADD { get; set; }
        [NotMapped]
        public bool ISEDIT { get; set; }
    }

    /// <summary>
    /// USER_ID and ROLE_ID are both nullable, and nothing in the type requires exactly one of them.
    /// A row may therefore name a user, a role, both or neither, and here the three flags are
    /// stored.
    /// </summary>
    public class MenuPermissionMapMaster
    {
        [Key]
        public int MENUPERMISSION_ID { get; set; }
        public int MENU_ID { get; set; }
        public int? USER_ID { get; set; }
        public int? ROLE_ID { get; set; }
        public bool ISVIEW { get; set; }
        public bool ISADD { get; set; }
        public bool ISEDIT { get; set; }
    }

    public class UserAreaMaster
    {
        [Key]
        public int USERAREA_ID { get; set; }
        public int USER_ID { get; set; }
        public int CITY_ID { get; set; }
    }

    /// <summary>
    /// Several password rows can share one USER_ID. CREATEDDATE is nullable, so ordering them by
    /// date has to handle nulls.
    /// </summary>
    public class UserPasswordMaster
    {
        [Key]
        public int USERPASSWORD_ID { get; set; }
        public int USER_ID { get; set; }
        public string PASSWORD { get; set; }
        public DateTime? CREATEDDATE { get; set; }
    }

    /// <summary>
    /// Attendance holds only a user and a nullable date, and nothing in the type stops two rows for
    /// the same user and day.
    /// </summary>
    public class EmpAttendanceMaster
    {
        [Key]
        public int ATTENDANCE_ID { get; set; }
        public int USER_ID { get; set; }
        public DateTime? ATTENDANCEDATE { get; set; }
    }

    /// <summary>
    /// LATITUDE and LONGITUDE are strings, so numeric checks or distance sums need parsing first.
    /// </summary>
    public class UserLatLongMaster
    {
        [Key]
        public int LOC_ID { get; set; }
        public int USER_ID { get; set; }
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
    }

    public class AppVersionMaster
    {
        [Key]
        public int APPVERSION_ID { get; set; }
        public string VERSION { get; set; }
    }

    public class NotificationMaster
    {
        [Key]
        public int NOTIFICATION_ID { get; set; }
        public string MESSAGE { get; set; }
        public string STATUS { get; set; }
    }

    public class SmsMailMaster
    {
        [Key]
        public int SMSMAIL_ID { get; set; }
        public string MAILTO { get; set; }
        public string SUBJECT { get; set; }
        public string BODY { get; set; }
        public string STATUS { get; set; }
    }

    public class DepartmentMaster
    {
        [Key]
        public int DEPARTMENT_ID { get; set; }
        public string DEPARTMENTNAME { get; set; }
        public string STATUS { get; set; }
    }

    public class DesignationMaster
    {
        [Key]
        public int DESIGNATION_ID { get; set; }
        public string DESIGNATIONNAME { get; set; }
        public string STATUS { get; set; }
    }

    /// <summary>
    /// Department, designation and plant ids are nullable. DEPARTMENTNAME and DESIGNATIONNAME are
    /// unmapped, so they stay null unless filled in memory.
    /// </summary>
    public class EmployeeMaster
    {
        [Key]
        public int EMP_ID { get; set; }
        public string EMPCODE { get; set; }
        public string EMPNAME { get; set; }
        public int? DEPARTMENT_ID { get; set; }
        public int? DESIGNATION_ID { get; set; }
        public int? PLANT_ID { get; set; }
        public string STATUS { get; set; }
        public string EMAIL { get; set; }
        public string MOBILENO { get; set; }
        public string BANKACNO { get; set; }
        public string PFNO { get; set; }
        public string PANNO { get; set; }
        [NotMapped]
        public string DEPARTMENTNAME { get; set; }
        [NotMapped]
        public string DESIGNATIONNAME { get; set; }
    }

    public class Employee_Address
    {
        [Key]
        public int EMPADDRESS_ID { get; set; }
        public int EMP_ID { get; set; }
        public int? CITY_ID { get; set; }
        public string ADDRESS { get; set; }
    }

    /// <summary>
    /// Ties a USER_ID to a FIELDROLE text under an FNC_ID, using the same names and types for
    /// FNC_ID and FIELDROLE as ApprovalHDRMaster.
    /// </summary>
    public class FieldRoleHIERMaster
    {
        [Key]
        public int FIELDROLEHIER_ID { get; set; }
        public int FNC_ID { get; set; }
        public string FIELDROLE { get; set; }
        public int USER_ID { get; set; }
    }

    /// <summary>
    /// Keyless shape that gives names rather than ids for a user. AREAS is a list of OfficialInfo
    /// city id and name pairs and is null on a new instance until a list is assigned.
    /// </summary>
    public class UserInfo
    {
        public string USERCODE { get; set; }
        public string USERTYPENAME { get; set; }
        public string ROLENAME { get; set; }
        public string EMPNAME { get; set; }
        public string DEALERNAME { get; set; }
        public List<OfficialInfo> AREAS { get; set; }
    }

    public class OfficialInfo
    {
        public int CITY_ID { get; set; }
        public string CITYNAME { get; set; }
    }

    public class Common_UserArea
    {
        public int ID { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Keyless count-per-date shape. VISITDATE may be null, while VISITCOUNT reads 0 when unset.
    /// </summary>
    public class VisitCountMaster
    {
        public DateTime? VISITDATE { get; set; }
        public int VISITCOUNT { get; set; }
    }
}

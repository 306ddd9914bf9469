/*
 * Declares managed views of ADOX COM interfaces so .NET code can call the ADOX catalog library
 * through COM interop. Each interface carries its COM GUID and dispatch IDs, and the runtime
 * marshals strings as BSTR, loosely typed arguments as VARIANT, and objects as interface pointers.
 * Collection interfaces such as Users and Views extend _Collection and repeat its members with
 * new. UserClass is the creatable object whose extern methods the runtime forwards to COM, and
 * several interfaces accept a Catalog through let_ParentCatalog.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADOX
{

    /// <summary>
    /// A dual, non-extensible collection, so each member can be reached both through the vtable and
    /// through IDispatch by the DispId shown.
    /// </summary>
    [ComImport]
    [Guid("0000061A-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Users : _Collection
    {
        #region IEnumerable Members
        /// <summary>
        /// The custom marshaler wraps the COM enumerator as an IEnumerator so foreach works over
        /// the collection. It is redeclared with new, like Count and Refresh, because interop
        /// builds a derived interface's vtable only from members declared on it. Base members must
        /// therefore come first and keep the base order.
        /// </summary>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        #endregion

        #region _Collection Members
        /// <summary>
        /// Uses the same DispIds as _Collection, so late-bound and vtable calls reach one COM
        /// member.
        /// </summary>
        [DispId(1610743808)]
        new int Count { [DispId(1610743808)] get; }
        [DispId(1610743810)]
        new void Refresh();
        #endregion

        /// <summary>
        /// The key is passed as a VARIANT, so any value the COM side accepts may be used; the
        /// result comes back as an interface pointer typed as User.
        /// </summary>
        [DispId(0)]
        User this[[In, MarshalAs(UnmanagedType.Struct)]  object Item]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// Item goes as a VARIANT and Password as a BSTR; the default value lets callers omit the
        /// password.
        /// </summary>
        [DispId(1610809345)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, MarshalAs(UnmanagedType.BStr)] string Password = "");
        [DispId(1610809346)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    /// <summary>
    /// DefaultMember("Name") sets the member that late-bound default access resolves to.
    /// </summary>
    [ComImport(), Guid("0000061C-0000-0010-8000-00AA006D2EA4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("Name")]
    public interface _Column
    {
        /// <summary>
        /// SpecialName marks this as an accessor-style method rather than an ordinary call; the
        /// catalog crosses as a COM interface pointer.
        /// </summary>
        [DispId(10)]
        [SpecialName]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] Catalog ppvObject);
    }

    /// <summary>
    /// Repeats the _Collection members in base order before its own, for the same vtable reason as
    /// in Users.
    /// </summary>
    [ComImport]
    [Guid("00000513-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _DynaCollection : _Collection
    {
        #region _Collection Members
        [DispId(1610743808)]
        new int Count { [DispId(1610743808)] get; }
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        [DispId(1610743810)]
        new void Refresh();
        #endregion

        /// <summary>
        /// The object must be passed as IDispatch, unlike Users.Append, which takes a VARIANT plus
        /// a password.
        /// </summary>
        [DispId(1610809344)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)] object Object);

        [DispId(1610809345)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    /// <summary>
    /// FCanCreate makes this a creatable coclass. ClassInterface(None) generates no class
    /// interface, so its members are reached through _User or User.
    /// </summary>
    [ComImport]
    [Guid("00000618-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Name")]
    public class UserClass : _User, User
    {
        /// <summary>
        /// extern with InternalCall and MethodCodeType.Runtime means there is no managed body; the
        /// runtime routes the call to the wrapped COM object. ObjectTypeId is optional.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern RightsEnum GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In, MarshalAs(UnmanagedType.Struct), Optional]object ObjectTypeId);
        /// <summary>
        /// When Inherit is omitted, DefaultParameterValue supplies adInheritNone; ObjectTypeId may
        /// also be left out.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In] ActionEnum Action, [In] RightsEnum Rights, [In, DefaultParameterValue(InheritTypeEnum.adInheritNone), Optional]InheritTypeEnum Inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// Both passwords are marshaled as BSTR.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);

        /// <summary>
        /// Uses DispId 7, matching the same method on _User, so both paths reach one COM member.
        /// </summary>
        [DispId(7)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] Catalog ppvObject);
    }

    /// <summary>
    /// FHidden keeps this base interface out of browsers; _Group extends it.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [Guid("00000616-0000-0010-8000-00AA006D2EA4")]
    [DefaultMember("Name")]
    public interface _Group25
    {
        [DispId(2)]
        RightsEnum GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(3)]
        void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In] ActionEnum Action, [In] RightsEnum Rights, [In, DefaultParameterValue(InheritTypeEnum.adInheritNone), Optional]InheritTypeEnum Inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
    }

    /// <summary>
    /// Extends _Group25 and repeats its members before adding its own.
    /// </summary>
    [ComImport]
    [Guid("00000628-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface _Group : _Group25
    {
        #region _Group25 Members

        /// <summary>
        /// Redeclared with new and in base order so the vtable slots line up with the COM layout.
        /// </summary>
        [DispId(2)]
        new RightsEnum GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(3)]
        new void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In] ActionEnum Action, [In] RightsEnum Rights, [In, DefaultParameterValue(InheritTypeEnum.adInheritNone), Optional]InheritTypeEnum Inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);

        #endregion

        /// <summary>
        /// Accepts the parent catalog as an interface pointer.
        /// </summary>
        [DispId(6)]
        [SpecialName]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] Catalog ppvObject);
    }

    /// <summary>
    /// DefaultMember("Tables") makes Tables the default member for late-bound access.
    /// </summary>
    [ComImport()]
    [Guid("00000603-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Tables")]
    public interface _Catalog
    {
        /// <summary>
        /// The value is passed as a VARIANT, so the caller can hand over whatever the COM side
        /// accepts as a connection.
        /// </summary>
        [DispId(1)]
        [SpecialName]
        void let_ActiveConnection([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// The connection string goes as a BSTR and the result comes back as a VARIANT boxed in
        /// object.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Create([In, MarshalAs(UnmanagedType.BStr)] string ConnectString);
        /// <summary>
        /// The name goes in as a BSTR and the owner comes back as a BSTR; ObjectTypeId may be
        /// omitted.
        /// </summary>
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetObjectOwner([In, MarshalAs(UnmanagedType.BStr)] string ObjectName, [In] ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        /// <summary>
        /// All three strings are marshaled as BSTR; ObjectTypeId is optional.
        /// </summary>
        [DispId(8)]
        void SetObjectOwner([In, MarshalAs(UnmanagedType.BStr)] string ObjectName, [In] ObjectTypeEnum ObjectType, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
    }

    /// <summary>
    /// Same shape as Users, but items are View objects and Append takes a name and a command.
    /// </summary>
    [ComImport]
    [Guid("00000614-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Views : _Collection
    {
        #region IEnumerable Members
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        #endregion

        #region _Collection Members
        [DispId(1610743808)]
        new int Count { [DispId(1610743808)] get; }
        [DispId(1610743810)]
        new void Refresh();
        #endregion

        /// <summary>
        /// Returns the item as an interface pointer typed as View.
        /// </summary>
        [DispId(0)]
        View this[[In, MarshalAs(UnmanagedType.Struct)]  object Item]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// The command must be an IDispatch object, while the name goes as a BSTR.
        /// </summary>
        [DispId(1610809345)]
        void Append([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.IDispatch)] object Command);
        [DispId(1610809346)]
        void Delete([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }

    /// <summary>
    /// The root collection interface; deriving from IEnumerable lets every collection here be used
    /// in foreach through the marshaled enumerator.
    /// </summary>
    [ComImport]
    [Guid("00000512-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _Collection : System.Collections.IEnumerable
    {
        #region IEnumerable Members
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        #endregion

        /// <summary>
        /// Read-only count of items.
        /// </summary>
        [DispId(1610743808)]
        int Count { [DispId(1610743808)] get; }
        [DispId(1610743810)]
        void Refresh();
    }

    /// <summary>
    /// DefaultMember("Columns") points late-bound default access at Columns.
    /// </summary>
    [ComImport]
    [Guid("00000610-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Columns")]
    public interface _Table
    {
        [DispId(8)]
        [SpecialName]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] Catalog ppvObject);
    }

    /// <summary>
    /// Extends _User25, repeats its three members in base order, then adds let_ParentCatalog.
    /// </summary>
    [ComImport]
    [Guid("00000627-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface _User : _User25
    {
        #region _User25 Members

        /// <summary>
        /// Redeclared with new so the vtable order matches _User25.
        /// </summary>
        [DispId(2)]
        new RightsEnum GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(3)]
        new void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In] ActionEnum Action, [In] RightsEnum Rights, [In, DefaultParameterValue(InheritTypeEnum.adInheritNone), Optional]InheritTypeEnum Inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(4)]
        new void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);

        #endregion

        [DispId(7)]
        [SpecialName]
        void let_ParentCatalog([In, MarshalAs(UnmanagedType.Interface)] Catalog ppvObject);
    }

    /// <summary>
    /// DefaultMember("Command") makes Command the default member for late-bound access.
    /// </summary>
    [ComImport]
    [Guid("00000613-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Command")]
    public interface View
    {
        /// <summary>
        /// The getter returns a VARIANT, while the setter takes an IDispatch object.
        /// </summary>
        object Command { [DispId(0)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0)] [param: MarshalAs(UnmanagedType.IDispatch), In] set; }
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [SpecialName]
        void let_Command([In, MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Read-only; the name is returned as a BSTR.
        /// </summary>
        [DispId(1)]
        string Name { [DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Both date properties return a VARIANT boxed in object, so callers must convert the value
        /// themselves.
        /// </summary>
        [DispId(2)]
        object DateCreated { [DispId(2)] [return: MarshalAs(UnmanagedType.Struct)] get; }
        [DispId(3)]
        object DateModified { [DispId(3)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    /// <summary>
    /// Hidden base for _User, declaring the permission and password members that _User and
    /// UserClass repeat with the same DispIds.
    /// </summary>
    [ComImport]
    [Guid("00000619-0000-0010-8000-00AA006D2EA4")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    [DefaultMember("Name")]
    public interface _User25
    {
        [DispId(2)]
        RightsEnum GetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(3)]
        void SetPermissions([In, MarshalAs(UnmanagedType.Struct)] object Name, [In] ObjectTypeEnum ObjectType, [In] ActionEnum Action, [In] RightsEnum Rights, [In, DefaultParameterValue(InheritTypeEnum.adInheritNone), Optional]InheritTypeEnum Inherit, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ObjectTypeId);
        [DispId(4)]
        void ChangePassword([In, MarshalAs(UnmanagedType.BStr)] string OldPassword, [In, MarshalAs(UnmanagedType.BStr)] string NewPassword);
    }
}

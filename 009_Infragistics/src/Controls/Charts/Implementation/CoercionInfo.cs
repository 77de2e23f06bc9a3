/*
 * Stores a member path string together with a function that maps one object to another. The class
 * has no logic of its own and only holds the two values callers set.
 */
using System;
using Infragistics.Controls.Charts.Util;
using System.Windows;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class CoercionInfo
	{
        #region Properties

        #region MemberPath
        public string MemberPath
        {
            get;
            set;
        }
        #endregion //MemberPath

        #region CoercionMethod
        public Func<object, object> CoercionMethod
        {
            get;
            set;
        }
        #endregion //CoercionMethod

        #endregion //Properties
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIMEX.ES.SWAT.Common
{
    /// <summary>
    /// 拡張メソッド
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// 指定した型のフォームを取得する
        /// </summary>
        /// <param name="lstForms">フォームのリスト</param>
        /// <param name="formType">フォームの型</param>
        /// <returns>フォーム(なければ null)</returns>
        public static PropertyPageForm GetFormByFormType(this List<PropertyPageForm> lstForms, Type formType)
        {
            return lstForms.FirstOrDefault(f => f.GetType() == formType);
        }
    }
}

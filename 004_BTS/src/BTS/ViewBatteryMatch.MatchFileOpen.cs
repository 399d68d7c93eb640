/*
 * Lets the user pick a .match file, saves its folder in BTS.ini, clears the form's check boxes and
 * text, then reads the file as a list of MatchingDataRangeItem and hands each item to
 * InverseSequenceAssignment to fill the form again. Reading goes through BinaryFormatter with a
 * nested binder that resolves each type name in the stream and throws for any type outside its
 * allowed set, which stops the read. The other handlers redraw tree nodes on expand and collapse,
 * paint group box borders and dispose the designer components.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Common;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        #region ----------- 表单事件 -------------
        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Any failure, including a refused type or a bad cast, is only written to the log; no
            // message is shown to the user.
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();

                //读取上一次位置
                string path = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "MatchMode", "", 1024);
                // The saved folder is used only while it still exists; otherwise the dialog picks
                // its own start folder.
                if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                {
                    openDialog.InitialDirectory = path;
                }

                openDialog.Filter = "配组文件|*.match";
                openDialog.RestoreDirectory = true;
                string path_excle = string.Empty;
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    // Saves the folder of the chosen file, not the file name, so the next open
                    // starts in that folder.
                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", "MatchMode", Path.GetDirectoryName(openDialog.FileName));
                    path_excle = openDialog.FileName;
                }
                else
                    return;

                // Clearing happens only after a file is chosen, so cancelling leaves the form as
                // it was; if reading then fails, the form stays cleared.
                ClearAllChkTxt();
                //BinaryFormatter序列化

                using (Stream str = new FileStream(path_excle, FileMode.Open, FileAccess.Read))
                {
                    BinaryFormatter btfm = new BinaryFormatter();
                    // The binder must be set before Deserialize, because each type name in the
                    // stream goes through MatchFileBinder.BindToType.
                    btfm.Binder = new MatchFileBinder();
                    // The cast throws if the root object is some other allowed type, and the catch
                    // below logs that.
                    List<MatchingDataRangeItem> con_Forms = (List<MatchingDataRangeItem>)btfm.Deserialize(str);
                    foreach (MatchingDataRangeItem item in con_Forms)
                    {
                        // Items are applied in the order they were stored in the file.
                        InverseSequenceAssignment(item);
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("打开配组文件时出错：{0}", ex.Message));
            }


        }

        /// <summary>
        /// 当选中状态改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDevType_AfterCheck(object sender, DevComponents.AdvTree.AdvTreeCellEventArgs e)
        {
            try
            {
                OnNodeChecked(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        ///  节点折叠
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDevType_AfterCollapse(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            // Only NodeEx nodes are redrawn; other node types are ignored.
            NodeEx nodeEx = e.Node as NodeEx;
            if (nodeEx == null) return;
            nodeEx.Refresh();
        }
        /// <summary>
        ///  节点展开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeViewDevType_AfterExpand(object sender, DevComponents.AdvTree.AdvTreeNodeEventArgs e)
        {
            NodeEx nodeEx = e.Node as NodeEx;
            if (nodeEx == null) return;
            nodeEx.Refresh();
        }

        /// <summary>
        ///  边框颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grpBorderColor_Paint(object sender, PaintEventArgs e)
        {
            BorderColor.grpBorderColor(sender);
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 配组文件反序列化时只允许本程序集中的类型以及基础值类型、字符串和泛型集合
        /// </summary>
        private sealed class MatchFileBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null when the name can't be resolved, and that case is
                // refused the same way as a disallowed type.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(string.Format("配组文件包含不允许的类型：{0}", typeName));
                }
                return type;
            }

            /// <summary>
            /// Array element types and every generic argument are checked recursively. For example,
            /// List&lt;MatchingDataRangeItem&gt; passes because its argument comes from this
            /// assembly and List&lt;&gt; is a core generic type in System.Collections.Generic.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                {
                    return false;
                }
                Assembly assembly = type.Assembly;
                // Any type from the assembly of MatchingDataRangeItem is accepted before the
                // core-library checks below run.
                if (assembly == typeof(MatchingDataRangeItem).Assembly)
                {
                    return true;
                }
                // Types from every other assembly, other framework assemblies included, are
                // refused.
                if (assembly != typeof(object).Assembly)
                {
                    return false;
                }
                // Delegate types are refused even though they come from the core assembly.
                if (typeof(Delegate).IsAssignableFrom(type))
                {
                    return false;
                }
                if (type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(DateTimeOffset)
                    || type == typeof(TimeSpan) || type == typeof(Guid))
                {
                    return true;
                }
                // Generic core types that reach this point already have allowed arguments. Only
                // Nullable<> (for example int?) and the System.Collections.Generic namespace (for
                // example Dictionary<string, int>) pass.
                if (type.IsGenericType)
                {
                    return type.GetGenericTypeDefinition() == typeof(Nullable<>)
                        || type.Namespace == "System.Collections.Generic";
                }
                // Any other core type, such as object or a non-generic collection, is refused.
                return false;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;

namespace Common
{
    /// <summary>
    /// Builds the code a device runs for a step expression (an expression condition, or a set
    /// condition's expression). The device's own code format is not in this repo; the code is
    /// the checked expression text in UTF-8, ended by a zero byte.
    /// </summary>
    public static class ExpressionFile
    {
        /// <summary>
        /// The code of the expression, or null with strErr saying why it was refused (blank, or
        /// its brackets do not pair).
        /// </summary>
        public static byte[] Complit(string expression, ref string strErr)
        {
            if (string.IsNullOrWhiteSpace(expression))
            {
                strErr = "expression is empty";
                return null;
            }
            int depth = 0;
            for (int i = 0; i < expression.Length; i++)
            {
                if (expression[i] == '(')
                {
                    depth++;
                }
                else if (expression[i] == ')')
                {
                    depth--;
                    if (depth < 0)
                    {
                        strErr = string.Format("unexpected ')' at {0}", i + 1);
                        return null;
                    }
                }
            }
            if (depth != 0)
            {
                strErr = "missing ')'";
                return null;
            }
            List<byte> code = new List<byte>(Encoding.UTF8.GetBytes(expression.Trim()));
            code.Add(0);
            strErr = string.Empty;
            return code.ToArray();
        }
    }
}

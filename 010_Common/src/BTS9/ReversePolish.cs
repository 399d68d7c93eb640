/*
 * Splits a formula string into tokens, reorders them by C precedence with the shunting-yard
 * method, then replays the postfix list on an operand stack so that each operator adds one
 * ExcuteCode to the caller's collections. Tokenize feeds ExplainPoloshUseID, while IsConst,
 * AddConst and AddRead sort each operand into constants, read variables or intermediates as it
 * passes. The caller's collections are only appended to here, so a second call continues the
 * intermediate numbering and adds to the same lists. CancelExcuteStatus clears the run flags of
 * instructions already emitted.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace BTS9
{
    /// <summary>
    /// Turns a variable's formula ("Name=Formula", C operators) into instructions in reverse
    /// Polish order: each operator becomes one ExcuteCode on its operands, its result an
    /// intermediate ("#1" ...) the next one reads; the variables read, the one written and the
    /// constants are collected on the way. A formula that does not parse gives false and the
    /// reason in strError.
    /// </summary>
    public class ReversePolish
    {
        /// <summary>The value type number of a date variable (its constants are unsigned).</summary>
        public const byte DateVarType = 8;

        /// <summary>
        /// One operator's instruction id, its binding strength (higher binds tighter), whether
        /// equal strengths group to the right, and whether it takes a single operand.
        /// </summary>
        class Op
        {
            public BTS.EnumOperatorID ID;
            public int Prec;
            public bool RightAssoc;
            public bool Unary;
            public Op(BTS.EnumOperatorID id, int prec, bool rightAssoc = false, bool unary = false)
            {
                ID = id; Prec = prec; RightAssoc = rightAssoc; Unary = unary;
            }
        }

        // C's precedence, highest first: ! ; * / % ; + - ; < > <= >= ; == != ; & ; ^ ; | ; && ; || ; =
        static readonly Dictionary<string, Op> _ops = new Dictionary<string, Op>
        {
            { "!", new Op(BTS.EnumOperatorID.OP_BitNot_2, 11, true, true) },
            { "*", new Op(BTS.EnumOperatorID.OP_Mul_2, 10) },
            { "/", new Op(BTS.EnumOperatorID.OP_Div_2, 10) },
            { "%", new Op(BTS.EnumOperatorID.OP_Mod_2, 10) },
            { "+", new Op(BTS.EnumOperatorID.OP_Plus_2, 9) },
            { "-", new Op(BTS.EnumOperatorID.OP_Sub_2, 9) },
            { "<", new Op(BTS.EnumOperatorID.OP_LT_2, 8) },
            { ">", new Op(BTS.EnumOperatorID.OP_MT_2, 8) },
            { "<=", new Op(BTS.EnumOperatorID.OP_LTE_2, 8) },
            { ">=", new Op(BTS.EnumOperatorID.OP_MTE_2, 8) },
            { "==", new Op(BTS.EnumOperatorID.OP_Equal_2, 7) },
            { "!=", new Op(BTS.EnumOperatorID.OP_NE_2, 7) },
            { "&", new Op(BTS.EnumOperatorID.OP_BitAnd_2, 6) },
            { "^", new Op(BTS.EnumOperatorID.OP_Xor_2, 5) },
            { "|", new Op(BTS.EnumOperatorID.OP_BitOr_2, 4) },
            { "&&", new Op(BTS.EnumOperatorID.OP_And_2, 3) },
            { "||", new Op(BTS.EnumOperatorID.OP_Or_2, 2) },
            { "=", new Op(BTS.EnumOperatorID.OP_Assign_2, 1, true) },
        };

        /// <summary>
        /// Returns true when the whole formula parses. On false, strError names the first problem
        /// found, and constants recorded before that point stay in the lists. For example "a=b+c*2"
        /// with no intermediates yet gives c*2→#1, b+#1→#2 and a=#2→a. customVar receives c, b and
        /// a, varPtr receives a, and the int constant list receives 2.
        /// </summary>
        public bool ExplainPoloshUseID(byte varType, ref string strExpression, ref ConstomVarS customVar, ref PtrVarS varPtr,
            ref InterMediateVarS interMediateVar, ref FConstVarS fConstVar, ref IntConstVarS intConstVar, ref U32ConstVarS u32ConstVar,
            ref ExcuteCodeS excuteCode, ref MsgSubPackTS prevNextMsg, ref string strError)
        {
            strError = "";
            List<string> tokens;
            if (!Tokenize(strExpression ?? "", out tokens, ref strError))
                return false;
            if (tokens.Count == 0)
            {
                strError = "empty formula";
                return false;
            }

            // shunting-yard: operands straight out, operators by precedence
            List<string> output = new List<string>();
            Stack<string> stack = new Stack<string>();
            // True where the grammar needs an operand next: at the start, and after an operator or
            // '('. False after an operand or ')'. Every token checks it, which is how "a b", "a+"
            // and "()" are refused.
            bool expectOperand = true;
            foreach (string tok in tokens)
            {
                if (tok == "(")
                {
                    if (!expectOperand)
                    {
                        strError = "operator missing before (";
                        return false;
                    }
                    stack.Push(tok);
                }
                else if (tok == ")")
                {
                    if (expectOperand)
                    {
                        strError = "operand missing before )";
                        return false;
                    }
                    // Closes the group by popping operators back to the matching '(' and dropping
                    // it. Reaching the bottom of the stack first means the ')' has no partner.
                    while (stack.Count > 0 && stack.Peek() != "(")
                        output.Add(stack.Pop());
                    if (stack.Count == 0)
                    {
                        strError = "( missing";
                        return false;
                    }
                    stack.Pop();
                }
                else if (_ops.ContainsKey(tok))
                {
                    string t = tok;
                    // Only '-' and the unary '!' may stand where an operand is due. A unary '!'
                    // right after an operand, as in "a!b", is refused below. '-' stays binary by
                    // putting a constant 0 before it, so "-5" runs as 0-5 and 0 is also recorded
                    // as a constant.
                    if (expectOperand)
                    {
                        if (t == "-")
                        {
                            // a leading minus: 0 - operand
                            output.Add("0");
                            AddConst("0", varType, fConstVar, intConstVar, u32ConstVar);
                        }
                        else if (!_ops[t].Unary)
                        {
                            strError = "operand missing before " + t;
                            return false;
                        }
                    }
                    else if (_ops[t].Unary)
                    {
                        strError = "operator missing before " + t;
                        return false;
                    }
                    Op op = _ops[t];
                    // Pops waiting operators that bind tighter, or equally for left-grouping ones.
                    // So a-b-c gives a b - c -, while a=b=c keeps both '=' stacked and assigns c
                    // to b first. '(' is not in _ops, so the loop stops at an open group.
                    while (stack.Count > 0 && _ops.ContainsKey(stack.Peek()))
                    {
                        Op top = _ops[stack.Peek()];
                        if (top.Prec > op.Prec || (top.Prec == op.Prec && !op.RightAssoc))
                            output.Add(stack.Pop());
                        else
                            break;
                    }
                    stack.Push(t);
                    expectOperand = true;
                }
                else
                {
                    if (!expectOperand)
                    {
                        strError = "operator missing before " + tok;
                        return false;
                    }
                    // Any other word is an operand. A number is recorded as a constant right away;
                    // a name is recorded only later, when an instruction reads it.
                    output.Add(tok);
                    if (IsConst(tok))
                        AddConst(tok, varType, fConstVar, intConstVar, u32ConstVar);
                    expectOperand = false;
                }
            }
            // A formula that ends on an operator, like "a=", fails here before any instruction is
            // emitted.
            if (expectOperand)
            {
                strError = "operand missing at the end";
                return false;
            }
            // Moves the remaining operators to the output. A '(' still on the stack here was never
            // closed.
            while (stack.Count > 0)
            {
                string t = stack.Pop();
                if (t == "(")
                {
                    strError = ") missing";
                    return false;
                }
                output.Add(t);
            }

            // the reverse Polish order, operand by operand, into instructions
            Stack<string> operands = new Stack<string>();
            // Each operator pops its operands, right first because it was pushed last, and pushes
            // its result name, so later operators read earlier results.
            foreach (string tok in output)
            {
                Op op;
                if (!_ops.TryGetValue(tok, out op))
                {
                    operands.Push(tok);
                    continue;
                }
                ExcuteCode code = new ExcuteCode { OpID = op.ID };
                code.Right = operands.Pop();
                // Unary operators leave Left null, and AddRead skips it.
                if (!op.Unary)
                    code.Left = operands.Pop();
                if (op.ID == BTS.EnumOperatorID.OP_Assign_2)
                {
                    // The target must be a name, so a number or an intermediate such as the "#1"
                    // from "(a+b)=c" is refused. The target is kept once in varPtr but still
                    // passes through AddRead below, so it lands in customVar as well.
                    if (IsConst(code.Left) || code.Left.StartsWith("#", StringComparison.Ordinal))
                    {
                        strError = "only a variable can be assigned: " + code.Left;
                        return false;
                    }
                    code.Result = code.Left;
                    if (!varPtr.m_vcVarName.Contains(code.Left))
                        varPtr.m_vcVarName.Add(code.Left);
                }
                else
                {
                    // Intermediate names count on from the list's current size: with two already
                    // present, the next result is "#3".
                    code.Result = "#" + (interMediateVar.m_vcVarName.Count + 1).ToString();
                    interMediateVar.m_vcVarName.Add(code.Result);
                }
                AddRead(code.Left, customVar);
                AddRead(code.Right, customVar);
                excuteCode.m_vcExcuteCodes.Add(code);
                operands.Push(code.Result);
            }
            return true;
        }

        /// <summary>
        /// Marks the first nCount instructions as not run yet, so the formula runs from its start.
        /// </summary>
        public void CancelExcuteStatus(int nCount, ref InterMediateVarS interMediateVar, ref ExcuteCodeS excuteCode)
        {
            // Stops at the end of the list, so an nCount larger than the number of instructions
            // clears all of them.
            for (int i = 0; i < nCount && i < excuteCode.m_vcExcuteCodes.Count; i++)
                excuteCode.m_vcExcuteCodes[i].Excuted = false;
        }

        /// <summary>
        /// Splits the formula into words, parentheses and operator symbols. Whitespace and '\0'
        /// separate words and are otherwise dropped.
        /// </summary>
        static bool Tokenize(string s, out List<string> tokens, ref string strError)
        {
            tokens = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c) || c == '\0')
                {
                    i++;
                    continue;
                }
                if (c == '(' || c == ')')
                {
                    tokens.Add(c.ToString());
                    i++;
                    continue;
                }
                // Two-character operators are tried first, so "<=" and "&&" are not split into "<"
                // "=" or "&" "&". A pair not in the table, such as "=-", falls back to a single
                // character.
                if (i + 1 < s.Length && _ops.ContainsKey(s.Substring(i, 2)))
                {
                    tokens.Add(s.Substring(i, 2));
                    i += 2;
                    continue;
                }
                if (_ops.ContainsKey(c.ToString()))
                {
                    tokens.Add(c.ToString());
                    i++;
                    continue;
                }
                // Names and numbers share one word rule (letters, digits, '_' and '.'), so "1.5"
                // and "x_1" are each one word, while "a-b" splits at '-'. A word starting with a
                // digit must read as a number, so "2x" is refused.
                if (char.IsLetterOrDigit(c) || c == '_' || c == '.')
                {
                    int start = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '.'))
                        i++;
                    string word = s.Substring(start, i - start);
                    if (char.IsDigit(word[0]) && !IsConst(word))
                    {
                        strError = "not a number: " + word;
                        return false;
                    }
                    tokens.Add(word);
                    continue;
                }
                strError = "unknown character: " + c;
                return false;
            }
            return true;
        }

        /// <summary>
        /// A number is a word that starts with a digit or '.' and parses as a double in the
        /// invariant culture. So "1.5" and ".5" count, while "x1" and "" do not.
        /// </summary>
        static bool IsConst(string tok)
        {
            double d;
            return tok.Length > 0 && (char.IsDigit(tok[0]) || tok[0] == '.')
                && double.TryParse(tok, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// Records a named operand once in customVar. Null (the missing Left of a unary operator),
        /// constants and '#' intermediates are skipped.
        /// </summary>
        static void AddRead(string operand, ConstomVarS customVar)
        {
            if (string.IsNullOrEmpty(operand) || IsConst(operand) || operand.StartsWith("#", StringComparison.Ordinal))
                return;
            if (!customVar.m_vcVarName.Contains(operand))
                customVar.m_vcVarName.Add(operand);
        }

        /// <summary>
        /// Picks the list for one constant. For DateVarType an unsigned integer goes to u.
        /// Otherwise an integer without '.' that fits int goes to n, and anything else, such as
        /// "2.5" or a non-date "4000000000", is parsed as float into f. A constant that repeats is
        /// added again each time.
        /// </summary>
        static void AddConst(string tok, byte varType, FConstVarS f, IntConstVarS n, U32ConstVarS u)
        {
            if (varType == DateVarType)
            {
                uint v;
                if (uint.TryParse(tok, NumberStyles.Integer, CultureInfo.InvariantCulture, out v))
                {
                    u.m_vcConst.Add(v);
                    return;
                }
            }
            int i;
            if (tok.IndexOf('.') < 0 && int.TryParse(tok, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
            {
                n.m_vcConst.Add(i);
                return;
            }
            f.m_vcConst.Add(float.Parse(tok, CultureInfo.InvariantCulture));
        }
    }
}

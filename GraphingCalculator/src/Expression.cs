/*
 * Evaluates infix arithmetic text such as "2*sin(x)^2" to a double. Evaluate calls Process, which
 * clears both lists, runs Tokenize to split the string into typed tokens, and runs ShuntingYard to
 * reorder them into postfix order in output. Evaluate then walks that postfix list with a value
 * stack. Variable values come from the Variables dictionary, which is preloaded with pi and e, and
 * are looked up only at evaluation time. Syntax errors, unknown names and unknown functions are
 * thrown as exceptions out of Evaluate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GraphingCalculator
{
    public class Expression
    {
        /// <summary>
        /// Each token is stored as a pair of its kind and its source text. Unary minus is an
        /// Operator with the text "!-", which no input character produces directly.
        /// </summary>
        public enum Token
        {
            None,
            Literal,
            Variable,
            Operator,
            Function,
            FunctionArgumentSeparator,
            LeftParanthesis,
            RightParanthesis
        }

        protected List<KeyValuePair<Token, string>> Tokens { get { return tokens; } }
        protected List<KeyValuePair<Token, string>> Output { get { return output; } }

        /// <summary>
        /// Filled by Tokenize in source order and read by ShuntingYard.
        /// </summary>
        private List<KeyValuePair<Token, string>> tokens =
            new List<KeyValuePair<Token, string>>();

        /// <summary>
        /// Postfix sequence built by ShuntingYard and consumed by Evaluate; "2*(3+4)" becomes 2 3 4
        /// + *.
        /// </summary>
        private List<KeyValuePair<Token, string>> output =
            new List<KeyValuePair<Token, string>>();

        public Dictionary<string, double> Variables { get { return variables; } }

        private Dictionary<string, double> variables =
            new Dictionary<string, double>();

        private string expressionString;
        /// <summary>
        /// Assigning new text clears isProcessed, so Process will not skip parsing it.
        /// </summary>
        public string ExpressionString { get { return expressionString; } set { expressionString = value; isProcessed = false; } }

        /// <summary>
        /// While this is true, Process returns at once and the current tokens and output are kept.
        /// </summary>
        private bool isProcessed;

        public Expression()
        {
            // These two names are added on every instance. Later writes through AddVariable or the
            // indexer replace their values instead of throwing.
            Variables.Add("pi", Math.PI);
            Variables.Add("e", Math.E);
        }

        public Expression(string expr) : this()
        {
            // Assigns the field directly; isProcessed is still false, so the first Evaluate parses
            // the text.
            expressionString = expr;
        }

        /// <summary>
        /// Reads one token per loop iteration. Literals and names of several characters are
        /// consumed by helpers that move i through ref and leave it on the token's last character,
        /// so the loop's i++ lands on the next unread character.
        /// </summary>
        private void Tokenize()
        {
            tokens.Clear();

            for (int i = 0; i < ExpressionString.Length; i++)
            {
                // ignore whitespace
                if (char.IsWhiteSpace(ExpressionString[i])) continue;

                if (IsOperator(ExpressionString[i]))
                {
                    // to support unary minus operator
                    if (
                        (ExpressionString[i] == '-') &&
                        (
                            (tokens.Count == 0) ||
                            (tokens.Last().Key == Token.LeftParanthesis) ||
                            (tokens.Last().Key == Token.Operator) ||
                            (tokens.Last().Key == Token.FunctionArgumentSeparator))
                        )
                    {
                        // A '-' at the start, after '(', after another operator or after ',' has
                        // no left operand, so it becomes unary "!-". "3*-2" gives 3, *, !-, 2,
                        // while "3-2" keeps a binary "-".
                        tokens.Add(new KeyValuePair<Token, string>
                            (Token.Operator, "!-"));
                    }
                    else
                    {
                        tokens.Add(new KeyValuePair<Token, string>
                            (Token.Operator, ExpressionString[i].ToString()));
                    }
                    continue;
                }
                if (ExpressionString[i] == '(')
                {
                    tokens.Add(new KeyValuePair<Token, string>
                        (Token.LeftParanthesis, ExpressionString[i].ToString()));
                    continue;
                }
                if (ExpressionString[i] == ')')
                {
                    tokens.Add(new KeyValuePair<Token, string>
                        (Token.RightParanthesis, ExpressionString[i].ToString()));
                    continue;
                }
                if (ExpressionString[i] == ',')
                {
                    tokens.Add(new KeyValuePair<Token, string>
                        (Token.FunctionArgumentSeparator, ExpressionString[i].ToString()));
                    continue;
                }
                // Only a digit can start a literal, so ".5" is rejected as an unrecognized
                // character while "0.5" is accepted.
                if (char.IsDigit(ExpressionString[i]))
                {
                    tokens.Add(new KeyValuePair<Token, string>
                        (Token.Literal, GetLiteral(ExpressionString, ref i)));
                    continue;
                }
                if (char.IsLetter(ExpressionString[i]))
                {
                    // A name counts as a function only when the next non-space character after it
                    // is '('. So "sin (x)" is a call, and "x" followed by anything else is a
                    // variable.
                    if (IsFunction(ExpressionString, i))
                    {
                        tokens.Add(new KeyValuePair<Token, string>
                            (Token.Function, GetVariable(ExpressionString, ref i)));

                    }
                    else
                    {
                        tokens.Add(new KeyValuePair<Token, string>
                            (Token.Variable, GetVariable(ExpressionString, ref i)));
                    }
                    continue;
                }
                // Any other character, such as '&' or '=', stops tokenizing with this exception.
                throw new Exception("Unrecognized character found!");
            }
        }

        /// <summary>
        /// Shunting-yard reordering. Literals and variables go straight to output. Operators,
        /// functions and '(' wait on a stack until precedence or a closing bracket releases them.
        /// Output is appended to, never cleared, so Process must clear it first.
        /// </summary>
        private void ShuntingYard()
        {
            var stack = new Stack<KeyValuePair<Token, string>>();

            foreach (var kv in Tokens)
            {
                switch (kv.Key)
                {
                    case Token.Literal:
                    case Token.Variable:
                        output.Add(kv);
                        break;
                    case Token.Function:
                        stack.Push(kv);
                        break;
                    case Token.FunctionArgumentSeparator:
                        // Flushes the operators of the argument just finished, so each argument is
                        // complete in output before the next one starts. The '(' is left on the
                        // stack for the closing bracket.
                        while (stack.Peek().Key != Token.LeftParanthesis)
                        {
                            output.Add(stack.Pop());
                            if (stack.Count == 0)
                            {
                                throw new Exception("Syntax error!");
                            }
                        }
                        break;
                    case Token.Operator:
                        // Left-associative operators pop equal precedence, so "a-b-c" gives a b -
                        // c -. "^" and unary minus pop only higher precedence, so "2^3^2" is
                        // 2^(3^2), "--2" gives 2 !- !-, and "-2^2" gives 2 2 ^ !-, which is -4.
                        while (IsLeftAssociative(kv.Value) && stack.Count != 0 && Precedence(kv.Value) <= Precedence(stack.Peek().Value))
                        {
                            output.Add(stack.Pop());
                        }
                        // For left-associative operators the first loop has already removed
                        // everything this loop would pop. It only matters for "^" and "!-", which
                        // pop operators of strictly higher precedence.
                        while (stack.Count != 0 && Precedence(kv.Value) < Precedence(stack.Peek().Value))
                        {
                            output.Add(stack.Pop());
                        }
                        stack.Push(kv);
                        break;
                    case Token.LeftParanthesis:
                        stack.Push(kv);
                        break;
                    case Token.RightParanthesis:
                        // pop elements until a left parenthesis is found
                        while (stack.Peek().Key != Token.LeftParanthesis)
                        {
                            output.Add(stack.Pop());
                            if (stack.Count == 0)
                            {
                                throw new Exception("Mismatched parantheses!");
                            }
                        }
                        // The matching '(' is discarded, since brackets never reach the output.
                        stack.Pop();

                        // if there is a function on top of the stack, 
                        // push it to the output queue
                        if (stack.Count > 0)
                        {
                            // Emits the function after its last argument, so "max(1,2)" becomes 1
                            // 2 max.
                            if (stack.Peek().Key == Token.Function)
                            {
                                output.Add(stack.Pop());
                            }
                        }
                        break;
                }
            }

            // pop remaining tokens to the output
            while (stack.Count > 0)
            {
                // A '(' still on the stack at the end had no closing bracket, as in "(1+2".
                if (stack.Peek().Key == Token.LeftParanthesis)
                {
                    throw new Exception("Mismatched parantheses!");
                }
                output.Add(stack.Pop());
            }
        }

        public void Process()
        {
            if (isProcessed)
            {
                return;
            }

            // Both lists are emptied first, because ShuntingYard only appends to output.
            tokens.Clear();
            output.Clear();

            Tokenize();
            ShuntingYard();
        }

        /// <summary>
        /// Calculates the value of the expression and returns it as a double.
        /// </summary>
        /// <returns>The value of expression</returns>
        public double Evaluate()
        {
            // Reparses the text unless isProcessed is set, so a new ExpressionString is picked up
            // here.
            Process();

            // An empty or all-whitespace string gives 0.0 instead of an error.
            if (Output.Count == 0)
            {
                return 0.0;
            }

            var stack = new Stack<double>();

            foreach (var kv in Output)
            {
                switch (kv.Key)
                {
                    case Token.Variable:
                        // Names are looked up at this point, so a variable may be added after
                        // parsing. A missing one throws, for example "y+1" with no y defined.
                        if (!Variables.ContainsKey(kv.Value))
                        {
                            throw new Exception("Undefined variable '" + kv.Value + "'.");
                        }
                        stack.Push(Variables[kv.Value]);
                        break;
                    case Token.Literal:
                        // Uses the invariant culture, so '.' is the decimal point whatever the
                        // system locale.
                        stack.Push(double.Parse(kv.Value, System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case Token.Operator:
                        switch (kv.Value)
                        {
                            case "!-":
                                stack.Push(stack.Pop() * -1.0);
                                break;
                            case "+":
                                // Operand order does not matter for + and *, so both pops feed the
                                // operation directly.
                                stack.Push(stack.Pop() + stack.Pop());
                                break;
                            case "-":
                                {
                                    // The right operand is on top, so it is popped first: "7-2"
                                    // gives 7 2 -, which pushes 5.
                                    double b = stack.Pop();
                                    double a = stack.Pop();
                                    stack.Push(a - b);
                                    break;
                                }
                            case "*":
                                stack.Push(stack.Pop() * stack.Pop());
                                break;
                            case "/":
                                {
                                    double b = stack.Pop();
                                    double a = stack.Pop();
                                    stack.Push(a / b);
                                    break;
                                }
                            case "%":
                                {
                                    double b = stack.Pop();
                                    double a = stack.Pop();
                                    stack.Push(a % b);
                                    break;
                                }
                            case "^":
                                {
                                    double b = stack.Pop();
                                    double a = stack.Pop();
                                    stack.Push(Math.Pow(a, b));
                                    break;
                                }
                        }
                        break;
                    case Token.Function:
                        EvaluateFunction(kv.Value, ref stack);
                        break;
                }
            }
            // The value left on top of the stack is the result.
            return stack.Pop();
        }

        public void AddVariable(string name, double value)
        {
            // Uses the indexer, so an existing name such as pi is overwritten instead of throwing.
            variables[name] = value;
        }

        /// <summary>
        /// Pops the function's arguments from the value stack and pushes one result. For
        /// two-argument functions the last argument is on top and is popped first.
        /// </summary>
        private void EvaluateFunction(string func, ref Stack<double> stack)
        {
            switch (func)
            {
                // trigonometric functions
                case "sin":
                    stack.Push(Math.Sin(stack.Pop()));
                    return;
                case "sinh":
                    stack.Push(Math.Sinh(stack.Pop()));
                    return;
                case "cos":
                    stack.Push(Math.Cos(stack.Pop()));
                    return;
                case "cosh":
                    stack.Push(Math.Cosh(stack.Pop()));
                    return;
                case "tan":
                    stack.Push(Math.Tan(stack.Pop()));
                    return;
                case "tanh":
                    stack.Push(Math.Tanh(stack.Pop()));
                    return;
                case "ctan":
                    stack.Push(1 / Math.Tan(stack.Pop()));
                    return;
                case "arcsin":
                case "asin":
                    stack.Push(Math.Asin(stack.Pop()));
                    return;
                case "arccos":
                case "acos":
                    stack.Push(Math.Acos(stack.Pop()));
                    return;
                case "arctan":
                case "atan":
                    stack.Push(Math.Atan(stack.Pop()));
                    return;
                case "truncate":
                case "int":
                    stack.Push(Math.Truncate(stack.Pop()));
                    return;
                case "floor":
                    stack.Push(Math.Floor(stack.Pop()));
                    return;
                case "ceil":
                case "ceiling":
                    stack.Push(Math.Ceiling(stack.Pop()));
                    return;
                case "sqrt":
                    stack.Push(Math.Sqrt(stack.Pop()));
                    return;
                case "cbrt":
                    stack.Push(Math.Pow(stack.Pop(), 1.0 / 3.0));
                    return;
                case "root":
                    // C# evaluates call arguments left to right, so the first Pop (the second
                    // argument) is the radicand and the second Pop is the degree. root(3, 8)
                    // leaves 3, 8 on the stack and gives 8^(1/3) = 2.
                    stack.Push(Math.Pow(stack.Pop(), 1.0 / stack.Pop()));
                    return;
                case "abs":
                    stack.Push(Math.Abs(stack.Pop()));
                    return;
                case "max":
                    stack.Push(Math.Max(stack.Pop(), stack.Pop()));
                    return;
                case "min":
                    stack.Push(Math.Min(stack.Pop(), stack.Pop()));
                    return;
                case "round":
                    {
                        // places is the second argument. It is clamped to 0..15, the range
                        // Math.Round accepts, and Convert.ToInt32 rounds a fractional count to the
                        // nearest integer, so round(3.14159, 2.6) gives 3.142.
                        double places = stack.Pop();
                        double number = stack.Pop();

                        // make sure the value is within the acceptable limits
                        places = Math.Max(0.0, places);
                        places = Math.Min(15, places);

                        stack.Push(Math.Round(number, Convert.ToInt32(places)));
                        return;
                    }
                case "lg":
                    stack.Push(Math.Log10(stack.Pop()));
                    return;
                case "log":
                    // As with root, the first Pop is the second argument and is used as the value,
                    // and the second Pop is the base: log(2, 8) computes Math.Log(8, 2) = 3.
                    stack.Push(Math.Log(stack.Pop(), stack.Pop()));
                    return;
                case "ln":
                    stack.Push(Math.Log(stack.Pop(), Math.E));
                    return;
            }
            // Reached only when no case matched, for example "foo(1)".
            throw new Exception("Undefined function '" + func + "'.");
        }

        static bool IsLeftAssociative(string op)
        {
            // Only power and unary minus group from the right; every other operator groups from
            // the left.
            if (op == "^" || op == "!-") return false;
            return true;
        }

        static int Precedence(string op)
        {
            switch (op)
            {
                case "+":
                case "-":
                    return 1;
                case "*":
                case "/":
                case "%":
                    return 2;
                case "^":
                    return 3;
                // unary minus; an incoming "^" does not pop it, so "-x^2" is -(x^2)
                case "!-":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These characters all become Operator tokens; Tokenize may still turn a '-' into unary
        /// minus.
        /// </summary>
        static bool IsOperator(char c)
        {
            if ("+-*/%^".Contains(c))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks ahead from the first character of a name without consuming anything. It skips
        /// letters and digits, then whitespace, and reports whether '(' comes next. Reaching the
        /// end of input means the name is not a function.
        /// </summary>
        static bool IsFunction(string s, int index)
        {
            while (index < s.Length && char.IsLetterOrDigit(s[index]))
            {
                index++;
            }
            while (index < s.Length && char.IsWhiteSpace(s[index]))
            {
                index++;
            }
            if (index >= s.Length)
            {
                return false;
            }
            if (s[index] == '(')
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects letters and digits, so a name such as x2 is one token. The index is then
        /// stepped back by one because Tokenize's loop increments it.
        /// </summary>
        static string GetVariable(string s, ref int index)
        {
            var strBuilder = new StringBuilder();
            while (index < s.Length && char.IsLetterOrDigit(s[index]))
            {
                strBuilder.Append(s[index++]);
            }
            index -= 1;
            return strBuilder.ToString();
        }

        /// <summary>
        /// Collects only digits and dots, with no exponent form, so "1e3" becomes the literal 1
        /// followed by the variable e3.
        /// </summary>
        static string GetLiteral(string s, ref int index)
        {
            var strBuilder = new StringBuilder();
            while (index < s.Length && (char.IsDigit(s[index]) || (s[index] == '.')))
            {
                strBuilder.Append(s[index++]);
            }
            index -= 1;
            return strBuilder.ToString();
        }
    }
}

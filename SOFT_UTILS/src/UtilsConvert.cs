/*
 * Groups small numeric and translation helpers. Eval checks that a string holds only arithmetic
 * characters, wraps it in a generated C# method, compiles it in memory and invokes it by
 * reflection to get a float. The byte helpers convert floats and ints to and from big-endian byte
 * order whatever the host order. Traduction looks up text in a static ResourceManager that callers
 * must assign first.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;

namespace SOFT_UTILS
{
    /// <summary>
    /// Classe de calculatrice
    /// </summary>
    public static class Calcul
    {
        /// <summary>
        /// Convertir une chaine en valeur
        /// </summary>
        public static float Eval(string sCSCode)
        {
            //recuperer un provider de compilateur
            Microsoft.CSharp.CSharpCodeProvider c = new Microsoft.CSharp.CSharpCodeProvider();
            // This compiler instance is used once, for CompileAssemblyFromSource below.
            ICodeCompiler icc = c.CreateCompiler();

            //parametrage dela compilation
            CompilerParameters cp = new CompilerParameters();

            cp.ReferencedAssemblies.Add("system.dll");
            cp.ReferencedAssemblies.Add("system.xml.dll");
            cp.ReferencedAssemblies.Add("system.data.dll");
            cp.ReferencedAssemblies.Add("system.windows.forms.dll");
            cp.ReferencedAssemblies.Add("system.drawing.dll");

            cp.CompilerOptions = "/t:library";
            // The compiled assembly is loaded into the current process with no output file; each
            // call loads a new one.
            cp.GenerateInMemory = true;

            // n'accepter qu'une expression arithmetique
            foreach (char ch in sCSCode ?? "")
            {
                // Only digits, whitespace, operators, parentheses, the decimal point and exponent
                // letters are allowed; anything else returns 0. A null string passes as empty,
                // then fails compilation and also returns 0.
                if (!char.IsDigit(ch) && !char.IsWhiteSpace(ch) && "+-*/%().eE".IndexOf(ch) < 0)
                {
                    return 0;
                }
            }

            // evaluation du code source
            StringBuilder sb = new StringBuilder("");
            sb.Append("using System;\n" );
            sb.Append("using System.Xml;\n" );
            sb.Append("using System.Data;\n" );
            sb.Append("using System.Data.SqlClient;\n" );
            sb.Append("using System.Windows.Forms;\n" );
            sb.Append("using System.Drawing;\n" );

            sb.Append("namespace CSCodeEvaler{ \n" );
            sb.Append("public class CSCodeEvaler{ \n" );
            sb.Append("public object EvalCode(){\n" );
            // The expression follows C# typing, so "2*(3+4)" gives the int 14, "7/2" gives 3 and
            // "7.0/2" gives 3.5. A constant "1/0" is a compile error and yields 0.
            sb.Append("return "+ sCSCode + "; \n" );
            sb.Append("} \n" );
            sb.Append("} \n" );
            sb.Append("}\n" );

            //compiler et recuperer l evaluation du code pour verifier qu il n y pas d erreur 
            CompilerResults compileResults =  icc.CompileAssemblyFromSource(cp,sb.ToString());
            if (compileResults.Errors.Count > 0)
            {
                // Compile errors are returned as 0, which cannot be told apart from an expression
                // that really evaluates to 0.
                return 0;
            }

            //recuperer l'assembly des evaluation
            Assembly evalAssembly = compileResults.CompiledAssembly;

            //recuperer un isntance de l'objet stockant la fonction
            object evalObject = evalAssembly.CreateInstance("CSCodeEvaler.CSCodeEvaler");

            //invoker la fonction de evaluation pour executer le code C#
            Type type = evalObject.GetType();
            // The names looked up by reflection must match the namespace, class and method text
            // generated above.
            MethodInfo minfo = type.GetMethod("EvalCode");
            float evalAnswer = Convert.ToSingle(minfo.Invoke(evalObject, null));

            //return la valeur evaluee
            return evalAnswer; 
        }

        public static double StandardDeviation(this IEnumerable<double> data) 
        {   
            
            double average = data.Average();   
            IEnumerable<double> squaresOfDistance = data.Select(num => Math.Pow(num - average,2));

            // Divides by N (population deviation). For 2,4,4,4,5,5,7,9 the mean is 5, the squared
            // distances average 32/8 = 4, and the result is 2. An empty sequence makes Average
            // throw.
            return Math.Sqrt(squaresOfDistance.Average()); 
        }

        public static byte[] GetSingleBytes(float sngValue)
        {
            byte[] TempBytes = BitConverter.GetBytes(sngValue);

            byte[] DataBytes = new byte[4];
            // On a little-endian host the bytes are reversed, so the result is always most
            // significant byte first: 1.0f gives 3F 80 00 00.
            if (BitConverter.IsLittleEndian)
            {

                DataBytes[0] = TempBytes[3];
                DataBytes[1] = TempBytes[2];
                DataBytes[2] = TempBytes[1];
                DataBytes[3] = TempBytes[0];
            }
            else
            {
                DataBytes[0] = TempBytes[0];
                DataBytes[1] = TempBytes[1];
                DataBytes[2] = TempBytes[2];
                DataBytes[3] = TempBytes[3];
            }
            return DataBytes;
        }
        /// <summary>
        /// Expects at least four big-endian bytes, as produced by GetSingleBytes; only the first
        /// four are read, and fewer throws IndexOutOfRangeException.
        /// </summary>
        public static float CalculSingleFromBytes(byte[] sngBytes)
        {
            byte[] DataBytes = new byte[4];
            if (BitConverter.IsLittleEndian)
            {

                DataBytes[0] = sngBytes[3];
                DataBytes[1] = sngBytes[2];
                DataBytes[2] = sngBytes[1];
                DataBytes[3] = sngBytes[0];
            }
            else
            {
                DataBytes[0] = sngBytes[0];
                DataBytes[1] = sngBytes[1];
                DataBytes[2] = sngBytes[2];
                DataBytes[3] = sngBytes[3];
            }
            return BitConverter.ToSingle(DataBytes, 0);
        }
        /// <summary>
        /// Big-endian output whatever the host order: 258 gives 00 00 01 02.
        /// </summary>
        public static byte[] GetIntegerBytes(int intValue)
        {
            byte[] TempBytes = BitConverter.GetBytes(intValue);

            byte[] DataBytes = new byte[4];
            if (BitConverter.IsLittleEndian)
            {
                DataBytes[0] = TempBytes[3];
                DataBytes[1] = TempBytes[2];
                DataBytes[2] = TempBytes[1];
                DataBytes[3] = TempBytes[0];
            }
            else
            {
                DataBytes[0] = TempBytes[0];
                DataBytes[1] = TempBytes[1];
                DataBytes[2] = TempBytes[2];
                DataBytes[3] = TempBytes[3];
            }
            return DataBytes;
        }
        /// <summary>
        /// Reverses GetIntegerBytes: 00 00 01 02 gives 258; at least four bytes are required.
        /// </summary>
        public static int CalculIntegerFromBytes(byte[] intBytes)
        {
            byte[] DataBytes = new byte[4];
            if (BitConverter.IsLittleEndian)
            {
                DataBytes[0] = intBytes[3];
                DataBytes[1] = intBytes[2];
                DataBytes[2] = intBytes[1];
                DataBytes[3] = intBytes[0];
            }
            else
            {
                DataBytes[0] = intBytes[0];
                DataBytes[1] = intBytes[1];
                DataBytes[2] = intBytes[2];
                DataBytes[3] = intBytes[3];
            }
            return BitConverter.ToInt32(DataBytes, 0);
        }
    }

    public static class Traduction
    {
        /// <summary>
        /// Must be assigned before GetTraduction is called; while it is null, every lookup ends in
        /// the catch.
        /// </summary>
        public static ResourceManager ressourceTraduction;

        /// <summary>
        /// Trouver le code de traduction de la ressource en parametre
        /// </summary>
        public static string GetTraduction(string codeTraduction)
        {
            try
            {
                // A missing key and any exception, including an unassigned manager, both return
                // the code followed by " erreur ": "BTN_OK" becomes "BTN_OK erreur ".
                if (ressourceTraduction.GetObject(codeTraduction) != null)
                {
                    return ressourceTraduction.GetObject(codeTraduction).ToString();
                }
                return codeTraduction + " erreur ";
            }
            catch (Exception )
            {
                return codeTraduction + " erreur ";
            }
        }
    }
}

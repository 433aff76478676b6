/*
 * Static helpers for the graph controls. Integer vector arithmetic on Point values moves, turns,
 * scales and snaps drawing positions. The rest turns objects into strings and back, either as SOAP
 * text or as Base64 text of binary data. Every SOAP call builds a fresh formatter with surrogates
 * and a binder that limits which types a file may create.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace LatticeGraphControls
{
	internal static class Utils
	{
		//user32.dll - user32 funkcie pre okna
		[DllImport("user32.dll")]
		public static extern int SendMessage(
				IntPtr hwnd, // handle to destination window
				int msg, // message
				int wParam, // first message parameter
				int lParam // second message parameter
				);

		public static Point MovePointByVector(Point point, Point vector)
		{
			return Point.Add(point, (Size)vector);
		}

		/// <summary>
		/// Turns the vector a quarter turn by mapping (x, y) to (-y, x); for example (1, 0) gives
		/// (0, 1).
		/// </summary>
		public static Point GetNormalVector(Point vector)
		{
			Point returnValue = new Point();
			returnValue.X = -1 * vector.Y;
			returnValue.Y = vector.X;

			return returnValue;
		}

		public static Point GetOppositeVector(Point vector)
		{
			Point returnValue = new Point();
			returnValue.X = -1 * vector.X;
			returnValue.Y = -1 * vector.Y;

			return returnValue;
		}

		/// <summary>
		/// Scaling uses integer division after multiplying: (3, 4) to length 10 has current length
		/// 5, giving (30 / 5, 40 / 5) = (6, 8).
		/// </summary>
		public static Point ResizeVectorToLenght(Point vector, int targetLenght)
		{
			Point returnValue = new Point();

			int currentLenght = Utils.GetVectorLenght(vector);
			returnValue.X = (vector.X * targetLenght) / currentLenght;
			returnValue.Y = (vector.Y * targetLenght) / currentLenght;

			return returnValue;
		}

		public static int GetVectorLenght(Point vector)
		{
			int returnValue;

			// The square root is truncated to an int, so (1, 1) has length 1.
			returnValue = (int)Math.Sqrt(Math.Pow(vector.X, 2) + Math.Pow(vector.Y, 2));

			return returnValue;
		}

		/// <summary>
		/// Each axis rounds down to a multiple of its snap step by integer division, which
		/// truncates toward zero: X = -7 with step 5 gives -1 * 5 = -5. A zero step leaves that
		/// axis unchanged.
		/// </summary>
		public static Point Snap(Point snap, Point location)
		{
			Point result = new Point();

			if (snap.X != 0)
				result.X = (location.X / snap.X) * snap.X;
			else
				result.X = location.X;

			if (snap.Y != 0)
				result.Y = (location.Y / snap.Y) * snap.Y;
			else
				result.Y = location.Y;
			return result;
		}

		public static Point GetHigherPoint(Point point1, Point point2)
		{
			// A smaller Y is higher on screen; on equal Y the second point is returned.
			if (point1.Y < point2.Y) return point1;
			else return point2;
		}

		public static Point GetCenterOfPoints(Point point1, Point point2)
		{
			Point sumPoint = Point.Add(point1, (Size)point2);
			// Integer halving truncates, so (1, 1) and (2, 2) give (1, 1).
			return new Point(sumPoint.X / 2, sumPoint.Y / 2);
		}

		public static Point AddPoints(Point point1, Point point2)
		{
			return new Point(point1.X + point2.X, point1.Y + point2.Y);
		}

		public static object StringToObjectSoap(string xml)
		{
			SoapFormatter soapFormatter = getSoapFormatter();
			MemoryStream memoryStream = new MemoryStream();
			StreamWriter streamWriter = new StreamWriter(memoryStream);
			streamWriter.Write(xml);
			// Flushing pushes the written text into the stream, and rewinding lets the formatter
			// read it from the start.
			streamWriter.Flush();
			memoryStream.Position = 0;
			return soapFormatter.Deserialize(memoryStream);
		}

		public static object StringToObjectBinary(string xml)
		{
			BinaryFormatter binaryFormatter = getBinaryFormatter();
			MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(xml));
			return binaryFormatter.Deserialize(memoryStream);
		}

		private static BinaryFormatter getBinaryFormatter()
		{
			BinaryFormatter bf = new BinaryFormatter();
			return bf;
		}

		private static SoapFormatter getSoapFormatter()
		{
			SurrogateSelector surrogateSelector = new SurrogateSelector();
			// The surrogates are registered for the File context, and the formatter is given the
			// same context so that they are selected. Pen and SolidBrush are handled by surrogates
			// rather than by serialization of their own.
			StreamingContext context = new StreamingContext(StreamingContextStates.File);

			surrogateSelector.AddSurrogate(typeof(Pen), context, new PenSerializationSurrogate());
			surrogateSelector.AddSurrogate(typeof(SolidBrush), context, new SolidBrushSerializationSurrogate());
			surrogateSelector.AddSurrogate(typeof(LatticeGraph), context, new LatticeGraphSerializationSurrogate());

			SoapFormatter soapFormatter = new SoapFormatter(surrogateSelector, context);
			soapFormatter.Binder = new GraphTypesBinder();

			return soapFormatter;
		}

		/// <summary>
		/// A graph or configuration file holds only types of this library, of the concept classes
		/// it draws, of the engine parameters, of System.Drawing and of mscorlib. Any other type, and
		/// the identities of System.Security that read data of their own, is refused before an
		/// object of it is created.
		/// </summary>
		private sealed class GraphTypesBinder : SerializationBinder
		{
			private static readonly Assembly[] allowed = {
				typeof(Utils).Assembly, typeof(ConceptualAnalysisClasses.Context).Assembly,
				typeof(GenerationParameters).BaseType.Assembly, typeof(Color).Assembly, typeof(object).Assembly };

			public override Type BindToType(string assemblyName, string typeName)
			{
				// Only the simple assembly name is compared, so version, culture and key in the
				// file are ignored.
				string name = new AssemblyName(assemblyName).Name;
				Assembly assembly = Array.Find(allowed, a => a.GetName().Name == name);
				Type type = (assembly == null) ? null : assembly.GetType(typeName);
				// A type missing from its allowed assembly gives null and is refused too.
				if (type == null || (assembly == typeof(object).Assembly && type.Namespace != null
					&& type.Namespace.StartsWith("System.Security")))
					throw new SerializationException("The file holds a type that a lattice graph does not use: " + typeName + ", " + assemblyName);
				return type;
			}
		}

		public static string ObjectToStringSoap(object inputObject)
		{
			SoapFormatter soapFormatter = getSoapFormatter();
			MemoryStream memoryStream = new MemoryStream();
			// The reader is created before serializing but reads only after the stream is rewound
			// to its start.
			StreamReader streamReader = new StreamReader(memoryStream);
			soapFormatter.Serialize(memoryStream, inputObject);
			memoryStream.Position = 0;
			return streamReader.ReadToEnd();
		}

		public static string ObjectToStringBinary(object inputObject)
		{
			BinaryFormatter binaryFormatter = getBinaryFormatter();
			MemoryStream memoryStream = new MemoryStream();
			binaryFormatter.Serialize(memoryStream, inputObject);
			// The whole buffer is taken with ToArray, whatever the stream position.
			return Convert.ToBase64String(memoryStream.ToArray());
		}
	}
}

/*
 * Static table of named GUIDs, each field holding a separate value. The private constructor blocks
 * instantiation, so callers read them as MedullaCLSID members.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

namespace melveLia.MedullaClr
{
	public class MedullaCLSID
	{
		/// <summary>
		/// Each field is initialized once, when the type is initialized before its first use.
		/// </summary>
		public static Guid GlobalCriticalSection = new Guid(683606085U, 27795, 16598, 175, 158, 243, 24, 182, 222, 39, 164);

		public static Guid GlobalSingleton = new Guid(2953412523U, 31625, 17558, 181, 9, 40, 31, 188, 64, 43, 86);

		/// <summary>
		/// Node lists, dictionaries and value sets each come in plain, Unsafe and Lockable forms,
		/// and each form has its own GUID. Choosing a different form therefore gives a different
		/// identifier.
		/// </summary>
		public static Guid NodeList = new Guid(3400954026U, 62983, 20443, 154, 144, 128, 173, 73, 101, 167, 50);

		public static Guid UnsafeNodeList = new Guid(755035735U, 48176, 17578, 184, 61, 1, 167, 37, 84, 117, 160);

		public static Guid LockableNodeList = new Guid(2616656073U, 5771, 18781, 164, 34, 83, 19, 68, 190, 28, 70);

		public static Guid Value = new Guid(3950270069U, 1309, 18531, 187, 171, 160, 236, 24, 124, 244, 37);

		public static Guid ReadOnlyValue = new Guid(2382264673U, 61626, 19082, 146, 2, 160, 175, 123, 155, 10, 87);

		public static Guid GlobalObjectFactory = new Guid(3116876763U, 20099, 19546, 187, 129, 199, 24, 132, 220, 121, 61);

		public static Guid UnsafeDictionaryGUID = new Guid(1262887169U, 14395, 18485, 187, 140, 125, 222, 248, 201, 24, 95);

		public static Guid DictionaryGUID = new Guid(3498805019U, 34478, 17929, 146, 238, 239, 201, 11, 193, 252, 160);

		public static Guid LockableDictionaryGUID = new Guid(4069896762U, 60366, 20114, 158, 192, 180, 76, 70, 195, 115, 247);

		public static Guid ValueSet = new Guid(3008367852U, 59307, 17468, 163, 190, 24, 86, 74, 223, 146, 33);

		public static Guid UnsafeValueSet = new Guid(3502032965U, 18, 17038, 189, 109, 224, 11, 209, 74, 149, 180);

		public static Guid LockableValueSet = new Guid(2867403378U, 13816, 18065, 149, 102, 11, 212, 228, 231, 176, 189);

		/// <summary>
		/// The first component here has no U suffix, but the literal is positive, so the resulting
		/// GUID is the same as it would be with the suffix.
		/// </summary>
		public static Guid DirectoryService = new Guid(2104459441, 41058, 20107, 150, 210, 62, 245, 116, 202, 209, 160);

		public static Guid ClassRegisterService = new Guid(2095637209, 37420, 16649, 185, 50, 148, 226, 85, 215, 26, 147);

		public static Guid MemoryAllocator = new Guid(606402636U, 8965, 16973, 155, 21, 186, 199, 116, 13, 134, 182);

		public static Guid ClsidRegistry = new Guid(4256995629U, 11166, 19717, 130, 1, 166, 125, 22, 33, 138, 63);

		public static Guid MasterBootstrap = new Guid(4010052972U, 17405, 17090, 144, 196, 95, 194, 130, 189, 139, 119);

		private MedullaCLSID()
		{
		}
	}
}

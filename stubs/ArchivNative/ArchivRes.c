/*
 * Stand-in for the native resource library ArchivRes*.dll of the archive export: the key strings.
 * GetTEST004 is the password of the disc's meta and tree zips; GetTEST006, 008 and 010 name the hash
 * that turns a password into the AES key (for the decrypt tool, the export's decryptor and encryptor).
 */
const char *GetTEST004(void) { return "LaCd-Meta-2004"; }
const char *GetTEST006(void) { return "SHA256"; }
const char *GetTEST008(void) { return "SHA256"; }
const char *GetTEST010(void) { return "SHA256"; }

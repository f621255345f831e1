/*
 * Stand-in for the native archive libraries of the archive export (ArchivAcl, ArchivBase, ArchivRes):
 * the names of the files on an archive disc, shared by the three replacements.
 */
#define NAME_META_FILE "meta.zip"
#define NAME_VOLUME_TXT "volume.txt"
#define NAME_INHALTSVERZEICHNIS "inhalt.xml"
#define NAME_AUSWERT_XML "auswert.xml"
#define NAME_BAUM_ZIP "baum.zip"
#define NAME_ROHDAT_BAUM "rohdatbaum.xml"
/* Entry of the meta zip that is encrypted with the disc password and holds the ordering terms. */
#define NAME_ORDNUNGSBEGRIFFE "ordnungsbegriffe.txt"

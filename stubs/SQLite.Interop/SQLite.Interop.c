/*
 * SQLite.Interop stand-in: the native library the managed System.Data.SQLite (1.0.115.5) loads
 * by P/Invoke as "SQLite.Interop.dll". The package ships it for x64 Windows/Linux/macOS only,
 * so this small C library is built here instead, over the system's libsqlite3 (Debian's
 * libsqlite3-dev), and used on x64 and Arm alike.
 *
 * The managed assembly imports every function under a hashed entry name (SI + 16 hex digits).
 * This file exports those names:
 *   - the "_interop" functions, which wrap a SQLite call and also hand back a string's length
 *     (in bytes; -1 would mean "NUL-terminated"), or open/close/prepare in the managed layer's
 *     own form;
 *   - the plain SQLite API, forwarded one to one (forward.inc, one line per entry point).
 * Not provided, because they need the engine's private structures or a build option Debian
 * lacks: the collation-sequence helpers for user functions, the table cursor/rowid helpers used
 * only with CommandBehavior.KeyInfo, index column info, encryption (key/rekey), the disposable
 * virtual-table module, mprintf and the Win32 calls. A call to one of them fails in the managed
 * code with EntryPointNotFoundException. The extension functions the original library can add
 * on open (extFuncs) are not added.
 */
#include <stdint.h>
#include <string.h>
/* The session and changeset API is declared only with these on; Debian builds it in. */
#define SQLITE_ENABLE_SESSION 1
#define SQLITE_ENABLE_PREUPDATE_HOOK 1
#include <sqlite3.h>

#define SQLITE_INTEROP __attribute__((visibility("default")))

#ifndef INTEROP_VERSION
#define INTEROP_VERSION "1.0.115.5"
#endif

/* Length in bytes of a NUL-terminated UTF-8 or UTF-16 string, 0 for NULL. */
static int len8(const char *s) { return s ? (int)strlen(s) : 0; }
static int len16(const void *s)
{
  const uint16_t *p = (const uint16_t *)s;
  int n = 0;
  if (!p) return 0;
  while (p[n]) n++;
  return n * 2;
}

/* Plain forwards: each exported entry takes the managed declaration's arguments (handles as
 * void *, byte arrays and UTF-16 strings as const void *, delegates as void *) and calls the
 * SQLite function of the same shape. */
#define FORWARD(entry, ret, fn, params, args) \
  SQLITE_INTEROP ret entry params { return (ret)fn args; }
#define FORWARD_VOID(entry, fn, params, args) \
  SQLITE_INTEROP void entry params { fn args; }
#include "forward.inc"

/* sqlite3_config and sqlite3_db_config are variadic; the managed code calls them with up to
 * two (config) or three (db_config) pointer-sized or int arguments. */
SQLITE_INTEROP int SIa069da76968b7553(int op, intptr_t a, intptr_t b) { return sqlite3_config(op, a, b); }
SQLITE_INTEROP int SIf4199c70bfb81a15(sqlite3 *db, int op, intptr_t a, intptr_t b, intptr_t c) { return sqlite3_db_config(db, op, a, b, c); }

/* --- the _interop functions ------------------------------------------------------------ */

/* Strings with their byte lengths. */
#define NAME8(entry, fn, owner) \
  SQLITE_INTEROP const char *entry(owner *p, int i, int *len) { const char *s = fn(p, i); *len = len8(s); return s; }
#define NAME16(entry, fn, owner) \
  SQLITE_INTEROP const void *entry(owner *p, int i, int *len) { const void *s = fn(p, i); *len = len16(s); return s; }

NAME8(SIa9b758d3ae2e9aea, sqlite3_bind_parameter_name, sqlite3_stmt)   /* bind_parameter_name_interop */
NAME8(SI7da3b9691a73b4a2, sqlite3_column_database_name, sqlite3_stmt)  /* column_database_name_interop */
NAME16(SIeea5cda6d9846aa5, sqlite3_column_database_name16, sqlite3_stmt)
NAME8(SI8dd2c969f2a6a31e, sqlite3_column_decltype, sqlite3_stmt)       /* column_decltype_interop */
NAME16(SI9ea49276dcf9849f, sqlite3_column_decltype16, sqlite3_stmt)
NAME8(SI64119fb980b7e962, sqlite3_column_name, sqlite3_stmt)           /* column_name_interop */
NAME16(SIc5d5610a73781fac, sqlite3_column_name16, sqlite3_stmt)
NAME8(SIdeb28053ce71d5b4, sqlite3_column_origin_name, sqlite3_stmt)    /* column_origin_name_interop */
NAME16(SI57335d3e329eea8d, sqlite3_column_origin_name16, sqlite3_stmt)
NAME8(SI0fe7fecb92f1b44b, sqlite3_column_table_name, sqlite3_stmt)     /* column_table_name_interop */
NAME16(SI72b05b1ad5f34d61, sqlite3_column_table_name16, sqlite3_stmt)

/* column_text_interop / column_text16_interop: the text may hold NULs, so the length is
 * SQLite's byte count, read after the conversion. */
SQLITE_INTEROP const unsigned char *SIe2cb515ade8c0235(sqlite3_stmt *stmt, int i, int *len)
{
  const unsigned char *s = sqlite3_column_text(stmt, i);
  *len = sqlite3_column_bytes(stmt, i);
  return s;
}
SQLITE_INTEROP const void *SIb84ee16d149e7562(sqlite3_stmt *stmt, int i, int *len)
{
  const void *s = sqlite3_column_text16(stmt, i);
  *len = sqlite3_column_bytes16(stmt, i);
  return s;
}

/* value_text_interop / value_text16_interop */
SQLITE_INTEROP const unsigned char *SI013768ea228eaf06(sqlite3_value *v, int *len)
{
  const unsigned char *s = sqlite3_value_text(v);
  *len = sqlite3_value_bytes(v);
  return s;
}
SQLITE_INTEROP const void *SIa8e1a742a358dc07(sqlite3_value *v, int *len)
{
  const void *s = sqlite3_value_text16(v);
  *len = sqlite3_value_bytes16(v);
  return s;
}

/* errmsg_interop */
SQLITE_INTEROP const char *SI9bf461db9bf83c22(sqlite3 *db, int *len)
{
  const char *s = sqlite3_errmsg(db);
  *len = len8(s);
  return s;
}

/* prepare_interop: prepares the first statement of sql and hands back the rest with its length. */
SQLITE_INTEROP int SIdca7c218fe9393fb(sqlite3 *db, const char *sql, int nbytes, sqlite3_stmt **stmt, const char **tail, int *taillen)
{
  int rc = sqlite3_prepare_v2(db, sql, nbytes, stmt, tail);
  *taillen = len8(*tail);
  return rc;
}

/* table_column_metadata_interop: the declared type and collation with their lengths. */
SQLITE_INTEROP int SIc8c63d94dd03040b(sqlite3 *db, const char *dbName, const char *tableName, const char *columnName,
  const char **dataType, const char **collSeq, int *notNull, int *primaryKey, int *autoInc, int *dtLen, int *csLen)
{
  int rc = sqlite3_table_column_metadata(db, dbName, tableName, columnName, dataType, collSeq, notNull, primaryKey, autoInc);
  *dtLen = len8(*dataType);
  *csLen = len8(*collSeq);
  return rc;
}

/* malloc_size_interop */
SQLITE_INTEROP int SI24f5c83eaddd65e8(void *p) { return (int)sqlite3_msize(p); }

/* interop_libversion / interop_sourceid / interop_compileoption_used / interop_compileoption_get:
 * this library's own version; it adds no compile options of its own. */
SQLITE_INTEROP const char *SI075258fe7332f5c9(void) { return INTEROP_VERSION; }
SQLITE_INTEROP const char *SIab3ed5feb3c43f0c(void) { return "SQLite.Interop stand-in over the system libsqlite3"; }
SQLITE_INTEROP int SIada7f27769d7f95b(const char *name) { (void)name; return 0; }
SQLITE_INTEROP const char *SIc2d8715ee8c9e908(int n) { (void)n; return 0; }

/* open_interop / open16_interop: open with the given flags and VFS; open16 makes a new
 * database UTF-16, as sqlite3_open16 would. */
SQLITE_INTEROP int SIfcfad09d1b0a60ec(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
  (void)extFuncs;
  return sqlite3_open_v2(filename, db, flags, vfs);
}
SQLITE_INTEROP int SId00f524badf4f5cf(const char *filename, const char *vfs, int flags, int extFuncs, sqlite3 **db)
{
  int rc = SIfcfad09d1b0a60ec(filename, vfs, flags, extFuncs, db);
  if (rc == SQLITE_OK) rc = sqlite3_exec(*db, "PRAGMA encoding = 'UTF-16'", 0, 0, 0);
  return rc;
}

/* close_interop: closes once the last statement is finalized (close_v2), so a handle released
 * by the garbage collector before its statements still closes. */
SQLITE_INTEROP int SIa1d7e21a548b910c(sqlite3 *db) { return sqlite3_close_v2(db); }
/* finalize_interop, reset_interop, backup_finish_interop, blob_close_interop, changes_interop */
SQLITE_INTEROP int SIdbbe1b52f304f379(sqlite3_stmt *stmt) { return sqlite3_finalize(stmt); }
SQLITE_INTEROP int SI7a4943591207dd14(sqlite3_stmt *stmt) { return sqlite3_reset(stmt); }
SQLITE_INTEROP int SI7cd7250399b1ea60(sqlite3_backup *backup) { return sqlite3_backup_finish(backup); }
SQLITE_INTEROP int SIf8090240c1414098(sqlite3_blob *blob) { return sqlite3_blob_close(blob); }
SQLITE_INTEROP int SI6e6c544c028b2de9(sqlite3 *db) { return sqlite3_changes(db); }

/* create_function_interop: registers a scalar (func) or aggregate (step, final) function. The
 * collation-sequence request (needCollSeq) is not supported (see the top of this file). */
SQLITE_INTEROP int SIb391996b7b633820(sqlite3 *db, const char *name, int nArg, int eTextRep, void *pArg,
  void (*func)(sqlite3_context *, int, sqlite3_value **), void (*step)(sqlite3_context *, int, sqlite3_value **),
  void (*final)(sqlite3_context *), int needCollSeq)
{
  (void)needCollSeq;
  return sqlite3_create_function(db, name, nArg, eTextRep, pArg, func, step, final);
}

/* Stand-in for Cb39.dll, which can't be had: zbarimg reads the Code 39 barcodes.
   Mono does not convert a SAFEARRAY return value, so this returns a managed string[]. */
#include <stdio.h>
#include <string.h>
#include <mono/jit/jit.h>

MonoArray *GetCodeBarreList(char *file, unsigned step)
{
	char cmd[4200], buf[65536], *p, *q;
	int n = 0, i = 0;
	snprintf(cmd, sizeof cmd, "zbarimg --nodbus -q --raw -Sdisable -Scode39.enable"
		" -Sx-density=%u -Sy-density=%u '%s'", step, step, file);
	for (p = cmd; *p; p++)
		if (*p == '\\')
			*p = '/';
	FILE *f = popen(cmd, "r");
	buf[fread(buf, 1, sizeof buf - 1, f)] = 0;
	pclose(f);
	for (p = buf; *p; p++)
		n += *p == '\n';
	MonoArray *a = mono_array_new(mono_domain_get(), mono_get_string_class(), n);
	for (p = buf; i < n; p = q + 1) {
		*(q = strchr(p, '\n')) = 0;
		mono_array_setref(a, i++, mono_string_new(mono_domain_get(), p));
	}
	return a;
}

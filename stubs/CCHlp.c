/* Stand-in for CCHlp.dll, the vendor's native helper that passes a switch of the Microsoft
   password or smartcard credential provider on to a driver. That helper cannot be had here:
   this one only prints each call with its flag and returns 0. */
#include <stdio.h>
#include <stdint.h>

uint32_t ChangeMsPwP(uint32_t fEnable)
{
	printf("CCHlp: ChangeMsPwP(%u)\n", fEnable);
	fflush(stdout);
	return 0;
}

uint32_t ChangeMsScCP(uint32_t fEnable)
{
	printf("CCHlp: ChangeMsScCP(%u)\n", fEnable);
	fflush(stdout);
	return 0;
}

bin/Host.exe: src/Program.cs bin/Cb39.dll
	mcs -out:$@ src/Program.cs

bin/Cb39.dll: stubs/Cb39.c
	mkdir -p bin
	cc -shared -fPIC $$(pkg-config --cflags mono-2) -o $@ $<

test: bin/Host.exe
	cd bin && zint -b 8 -d HOST-1 -o a.png && zint -b 8 -d CB39 -o b.png && convert a.png b.png -append FM22.TIF
	cd bin && mono Host.exe </dev/null | grep -x 'CB39 - HOST-1 Delay [0-9.,]* ms'
	@echo 1 passed, 0 failed

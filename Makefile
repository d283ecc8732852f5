# 编译 src/（及 stubs/）下全部 C# 为 www/bin/Shop.dll
SRC := $(shell find src stubs -name '*.cs' 2>/dev/null)
REFS := -r:System.Web -r:System.Data -r:System.Configuration -r:Mono.Data.Sqlite

www/bin/Shop.dll: $(SRC)
	mkdir -p www/bin
	mcs -target:library -nowarn:219,414,618 -out:$@ $(REFS) $(SRC)

test: www/bin/Shop.dll
	bash tests/run

.PHONY: test
